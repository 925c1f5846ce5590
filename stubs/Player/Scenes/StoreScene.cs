// Stand-in for the Store scene file: the packs in their scroll view with the arrows, the coin and
// emerald labels, the ad-removal and restore buttons, the connecting and message textures, and back,
// wired to UIInApp's handlers.
using UnityEngine;

public static class StoreScene {
	static readonly string[] Packs = { "BronzePack", "SilverPack", "GoldPack", "PlatinumPack", "EmeraldPack", "UltimatePack" };

	public static void Build () {
		UICamera camera = Ui.Root("UI Root");
		GameObject root = camera.transform.parent.gameObject;
		GameObject store = new GameObject("StoreController");
		UIInApp inApp = store.AddComponent<UIInApp>();

		inApp.ScrollPanel = Ui.Add<UIScrollView>("PacksScrollView", root);
		UIPanel panel = inApp.ScrollPanel.gameObject.AddComponent<UIPanel>();
		panel.clipSize = new Vector2(400, 300);
		for (int i = 0; i < Packs.Length; i++)
			Ui.Button(Packs[i], inApp.ScrollPanel.gameObject, store, "onInapp" + (i + 1), -200 + 200 * i, 0);
		Ui.Button("LeftArrow", root, store, "onLeftArrow", -560, 0);
		Ui.Button("RightArrow", root, store, "onRightArrow", 560, 0);

		inApp.TotalCash = Ui.Label("CoinsLabel", root, "", -300, 330);
		inApp.TotalEmarld = Ui.Label("EmeraldLabel", root, "", 0, 330);
		inApp.buttonAdRemoval = Ui.Button("RemoveAdsButton", root, store, "onInapp7", -200, -250);
		inApp.buttonRestorePurchases = Ui.Button("RestorePurchasesButton", root, store, "onInapp8", 200, -250);
		Ui.Button("BackButton", root, store, "onBack", -560, 330);

		inApp.textureConnectingAppStore = Ui.Texture("ConnectingAppStore", root);
		Ui.Label("ConnectingLabel", inApp.textureConnectingAppStore.gameObject, "Connecting to the store...");
		inApp.textureMessageAppStore = Ui.Texture("MessageAppStore", root);
		inApp.labelMessage = Ui.Label("MessageLabel", inApp.textureMessageAppStore.gameObject);
	}
}
