// Stand-in for the Hanger scene file: the four ships with their hover, name, selected marker, select
// and buy buttons and prices, the currency containers, the black tint and the popup, wired to
// HangerButtonHandler's handlers.
using UnityEngine;

public static class HangerScene {
	static readonly string[] Names = { "FALCON", "VIPER", "PHANTOM", "TITAN" };
	static readonly string[] Browse = { "onFirstShip", "onSecondShip", "onThirdShip", "onFourthShip" };

	public static void Build () {
		UICamera camera = Ui.Root("UI Root");
		GameObject root = camera.transform.parent.gameObject;
		GameObject controller = new GameObject("HangerController");
		HangerButtonHandler hanger = controller.AddComponent<HangerButtonHandler>();
		hanger.Ship_Price = new int[] { 0, 2500, 6000, 50 };
		hanger.Ships = new GameObject[4];
		hanger.Hover = new GameObject[4];
		hanger.ShipNames = new GameObject[4];
		hanger.Selected = new GameObject[4];
		hanger.Button_selected = new GameObject[4];
		hanger.Button_Buy = new GameObject[4];
		hanger.Price_Label = new UILabel[4];
		for (int i = 0; i < 4; i++) AddShip(hanger, i, root, controller);

		hanger.CoinsContainer = Hidden(Ui.Sprite("CoinsContainer", root, "Hanger-Coin", 300, -150).gameObject);
		hanger.EmarldContainer = Hidden(Ui.Sprite("EmarldContainer", root, "Hanger-Emerald", 300, -150).gameObject);
		hanger.TotalCoins = Ui.Label("TotalCoins", root, "", -500, 330);
		hanger.TotalEmarlds = Ui.Label("TotalEmarlds", root, "", -300, 330);
		hanger.blackTinch = Hidden(Ui.Obj("BlackTint", root));
		Ui.Fade(Ui.Sprite("BlackTintSprite", hanger.blackTinch, "Hanger-BlackTint").gameObject, 1, 0, 0.5f);
		Ui.Button("UpgradesButton", root, controller, "onUpgrades", 500, -320);
		Ui.Button("BackButton", root, controller, "onBack", -500, -320);
		hanger._popupscript = Ui.Popup(root, camera);
	}

	static void AddShip (HangerButtonHandler hanger, int i, GameObject root, GameObject controller) {
		string n = (i + 1).ToString();
		hanger.Ships[i] = Hidden(Ui.Sprite("Ship" + n, root, "Hanger-Ship" + n).gameObject);
		hanger.Hover[i] = Hidden(Ui.Sprite("Hover" + n, root, "Hanger-Hover", -450 + i * 300, -250).gameObject);
		hanger.ShipNames[i] = Hidden(Ui.Label("ShipName" + n, root, Names[i], 0, 200).gameObject);
		hanger.Selected[i] = Hidden(Ui.Sprite("Selected" + n, root, "Hanger-Selected", 0, -150).gameObject);
		hanger.Button_selected[i] = Hidden(Ui.Button("SelectButton" + n, root, controller, "onSelect" + i, 0, -150));
		hanger.Button_Buy[i] = Hidden(Ui.Button("BuyButton" + n, root, controller, "onBuy" + i, 150, -150));
		hanger.Price_Label[i] = Ui.Label("Price" + n, hanger.Button_Buy[i]);
		GameObject browse = Ui.Button("ShipButton" + n, root, controller, Browse[i], -450 + i * 300, -250);
		Ui.Message(browse, controller, "PlayingAnimation", UIButtonMessage.Trigger.OnClick);
	}

	static GameObject Hidden (GameObject go) {
		go.SetActive(false);
		return go;
	}
}
