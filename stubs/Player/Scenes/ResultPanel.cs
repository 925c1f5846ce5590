using UnityEngine;

public static class ResultPanel {
	/// <summary>
	/// The result panel with ResultScreenScript, under root, taking taps through camera.
	/// </summary>
	public static ResultScreenScript Build (GameObject root, UICamera camera) {
		return null;
	}
}
