using UnityEngine;

public static class CommunicationScene {
	public static void Build () {
	}
}
