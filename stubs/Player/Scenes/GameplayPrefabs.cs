using UnityEngine;

public static class GameplayPrefabs {
	public static void Register () {
	}
}
