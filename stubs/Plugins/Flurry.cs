// Stand-in for the Flurry Analytics Android plug-in: sessions and events, logged.
using System.Collections.Generic;
using UnityEngine;

public static class FlurryAndroid {
	/// <summary>Whether a session is open.</summary>
	public static bool isSessionActive { get; private set; }

	public static void onStartSession (string apiKey, bool testMode, bool crashReporting) {
		isSessionActive = true;
		Debug.Log("Flurry session started: " + apiKey + " (testMode " + testMode + ", crashReporting " + crashReporting + ")");
	}

	public static void onEndSession () {
		isSessionActive = false;
		Debug.Log("Flurry session ended");
	}

	public static void logEvent (string eventName) {
		Debug.Log("Flurry event: " + eventName);
	}

	public static void logEvent (string eventName, bool isTimed) {
		logEvent(eventName, null, isTimed);
	}

	public static void logEvent (string eventName, Dictionary<string, string> parameters, bool isTimed) {
		// Events are only written to the Unity log; nothing is sent to Flurry.
		Debug.Log("Flurry " + (isTimed ? "timed event: " : "event: ") + eventName + " " + Format(parameters));
	}

	public static void endTimedEvent (string eventName) {
		Debug.Log("Flurry timed event ended: " + eventName);
	}

	public static void endTimedEvent (string eventName, Dictionary<string, string> parameters) {
		Debug.Log("Flurry timed event ended: " + eventName + " " + Format(parameters));
	}

	static string Format (Dictionary<string, string> parameters) {
		List<string> pairs = new List<string>();
		if (parameters != null)
			foreach (KeyValuePair<string, string> p in parameters) pairs.Add(p.Key + ": " + p.Value);
		return "{" + string.Join(", ", pairs) + "}";
	}
}
