using UnityEngine;

public static class LevelsMapScene {
	public static void Build () {
	}
}
