// Stand-in for the Unity player's input: the typed commands, delivered as NGUI delivers a finger's
// taps, presses and drags.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Commands {
	public static void Run (string line) {
		int hash = line.IndexOf('#');
		string[] words = (hash >= 0 ? line.Substring(0, hash) : line).Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		string arg = words.Length > 1 ? string.Join(" ", words, 1, words.Length - 1) : "";
		switch (words[0]) {
		case "wait": Host.Run(float.Parse(words[1], CultureInfo.InvariantCulture)); break;
		case "click": Click(arg); break;
		case "press": Press(arg, true); break;
		case "release": Press(arg, false); break;
		case "drag": Drag(words[1], float.Parse(words[2], CultureInfo.InvariantCulture), float.Parse(words[3], CultureInfo.InvariantCulture)); break;
		case "key": Key((KeyCode)Enum.Parse(typeof(KeyCode), arg, true)); break;
		case "show": foreach (string l in Show()) Console.WriteLine(l); break;
		default: Console.WriteLine("Unknown command: " + words[0]); break;
		}
	}

	/// <summary>
	/// A tap on the active object of that name, if a finger could reach it: an enabled collider,
	/// a layer that an active UICamera listens to, and no disabled UIButton on it.
	/// </summary>
	public static bool Click (string name) {
		GameObject go = Reachable(name);
		if (go == null) return false;
		UICamera.lastHit = new RaycastHit { collider = go.GetComponent<Collider>(), point = go.transform.position };
		go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
		return true;
	}

	public static bool Press (string name, bool pressed) {
		GameObject go = Reachable(name);
		if (go == null) return false;
		go.SendMessage("OnPress", pressed, SendMessageOptions.DontRequireReceiver);
		return true;
	}

	public static bool Drag (string name, float dx, float dy) {
		GameObject go = Reachable(name);
		if (go == null) return false;
		go.SendMessage("OnDrag", new Vector2(dx, dy), SendMessageOptions.DontRequireReceiver);
		return true;
	}

	public static void Key (KeyCode key) {
		Host.HoldKey(key);
		Host.Frame();
	}

	static GameObject Reachable (string name) {
		GameObject go = GameObject.Find(name);
		string why = null;
		Collider col = go == null ? null : go.GetComponent<Collider>();
		UIButton button = go == null ? null : go.GetComponent<UIButton>();
		if (go == null) why = "no active object";
		else if (col == null || !col.enabled) why = "no enabled collider";
		else if (!Listened(go.layer)) why = "its layer takes no input now";
		else if (button != null && !button.isEnabled) why = "the button is disabled";
		if (why == null) return go;
		Console.WriteLine("(" + name + ": " + why + ")");
		return null;
	}

	static bool Listened (int layer) {
		foreach (UICamera cam in UnityEngine.Object.FindObjectsOfType(typeof(UICamera)))
			if (cam.enabled && (cam.eventReceiverMask.value & (1 << layer)) != 0) return true;
		return false;
	}

	/// <summary>
	/// The loaded level, then every active label's text and sprite's name with its object's name,
	/// then every active energy bar's current value; one faded below full shows its alpha.
	/// </summary>
	public static List<string> Show () {
		List<string> lines = new List<string> { "level " + Application.loadedLevelName };
		foreach (UIWidget w in UnityEngine.Object.FindObjectsOfType(typeof(UIWidget))) {
			UILabel label = w as UILabel;
			UISprite sprite = w as UISprite;
			if (label == null && sprite == null) continue;
			lines.Add(Faded((label != null ? "label " : "sprite ") + w.name + " = " + (label != null ? label.text.Replace("\n", "\\n") : sprite.spriteName), w.transform));
		}
		foreach (EnergyBar bar in UnityEngine.Object.FindObjectsOfType(typeof(EnergyBar)))
			lines.Add(Faded("bar " + bar.name + " = " + bar.valueCurrent, bar.transform));
		return lines;
	}

	static string Faded (string line, Transform t) {
		float alpha = Alpha(t);
		return alpha < 1f ? line + " [alpha " + alpha.ToString("0.##", CultureInfo.InvariantCulture) + "]" : line;
	}

	static float Alpha (Transform t) {
		float alpha = 1f;
		for (; t != null; t = t.parent) {
			UIRect rect = t.GetComponent<UIRect>();
			if (rect != null) alpha *= rect.alpha;
		}
		return alpha;
	}
}
