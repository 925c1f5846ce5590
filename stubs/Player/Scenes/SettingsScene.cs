using UnityEngine;

public static class SettingsScene {
	public static void Build () {
	}
}
