using UnityEngine;

public static class HangerScene {
	public static void Build () {
	}
}
