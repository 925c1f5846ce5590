// Stand-in for the Loading scene file: the spinning arrow and the percent label of Loading.
using UnityEngine;

public static class LoadingScene {
	public static void Build () {
		UICamera camera = Ui.Root("UI Root");
		GameObject root = camera.transform.parent.gameObject;
		Loading loading = root.AddComponent<Loading>();
		loading.texture = Ui.Sprite("LoadingArrow", root, "Loading-Arrow").transform;
		loading.LoadingFontTemp = Ui.Label("LoadingPercent", root, "0%", 0, -100);
	}
}
