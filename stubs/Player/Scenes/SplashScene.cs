// Stand-in for the SplashScreen scene file: the splash texture and logo with their fades, and the
// splash scripts.
using UnityEngine;

public static class SplashScene {
	public static void Build () {
		UICamera camera = Ui.Root("UI Root");
		GameObject root = camera.transform.parent.gameObject;
		UITexture splash = Ui.Texture("Splash", root);
		Ui.Fade(splash.gameObject, 0, 1, 0.5f);
		UISprite logo = Ui.Sprite("Logo", root, "Logo");
		Ui.Fade(logo.gameObject, 0, 1, 0.5f);
		GameObject controller = new GameObject("SplashController");
		SplashScript splashScript = controller.AddComponent<SplashScript>();
		splashScript._splash = splash;
		splashScript._logo = logo;
		controller.AddComponent<GP8SplashScene>();
	}
}
