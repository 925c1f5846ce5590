using UnityEngine;

public static class UpgradesScene {
	public static void Build () {
	}
}
