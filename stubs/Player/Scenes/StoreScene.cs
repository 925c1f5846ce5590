using UnityEngine;

public static class StoreScene {
	public static void Build () {
	}
}
