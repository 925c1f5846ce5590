using UnityEngine;

public static class PowerUpsScene {
	public static void Build () {
	}
}
