// Stand-in for the iTween animation library: MoveTo along a path or to x/y, ScaleTo, with
// oncomplete sent as a message when the tween ends.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { linear, easeInQuad, easeOutQuad, easeInOutQuad, spring }

	string kind;
	Vector3[] points;
	bool isLocal;
	float time = 1f, delay, elapsed;
	EaseType easeType = EaseType.easeOutQuad;
	string onComplete;
	GameObject onCompleteTarget;
	object onCompleteParams;

	public static Hashtable Hash (params object[] args) {
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i].ToString().ToLower()] = args[i + 1];
		return table;
	}

	public static void MoveTo (GameObject target, Vector3 position, float time) {
		MoveTo(target, Hash("position", position, "time", time));
	}

	public static void MoveTo (GameObject target, Hashtable args) {
		bool local = args.ContainsKey("islocal") && (bool)args["islocal"];
		Vector3 start = local ? target.transform.localPosition : target.transform.position;
		List<Vector3> path = new List<Vector3> { start };
		if (args.ContainsKey("path")) {
			// The path is followed along straight legs, whereas real iTween bends a curve through
			// the path points.
			path.AddRange((Vector3[])args["path"]);
		} else {
			Vector3 end = args.ContainsKey("position") ? (Vector3)args["position"] : start;
			if (args.ContainsKey("x")) end.x = System.Convert.ToSingle(args["x"]);
			if (args.ContainsKey("y")) end.y = System.Convert.ToSingle(args["y"]);
			if (args.ContainsKey("z")) end.z = System.Convert.ToSingle(args["z"]);
			path.Add(end);
		}
		Launch(target, "move", path.ToArray(), local, args);
	}

	public static void ScaleTo (GameObject target, Vector3 scale, float time) {
		ScaleTo(target, Hash("scale", scale, "time", time));
	}

	public static void ScaleTo (GameObject target, Hashtable args) {
		Launch(target, "scale", new Vector3[] { target.transform.localScale, (Vector3)args["scale"] }, true, args);
	}

	static void Launch (GameObject target, string kind, Vector3[] points, bool local, Hashtable args) {
		foreach (iTween running in target.GetComponents<iTween>())
			if (running.kind == kind) Destroy(running);
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.points = points;
		tween.isLocal = local;
		if (args.ContainsKey("time")) tween.time = System.Convert.ToSingle(args["time"]);
		if (args.ContainsKey("delay")) tween.delay = System.Convert.ToSingle(args["delay"]);
		if (args.ContainsKey("easetype")) tween.easeType = (EaseType)args["easetype"];
		if (args.ContainsKey("oncomplete")) tween.onComplete = (string)args["oncomplete"];
		tween.onCompleteTarget = args.ContainsKey("oncompletetarget") ? (GameObject)args["oncompletetarget"] : target;
		if (args.ContainsKey("oncompleteparams")) tween.onCompleteParams = args["oncompleteparams"];
	}

	void Update () {
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		float t = time > 0f ? Mathf.Clamp01((elapsed - delay) / time) : 1f;
		Apply(PointAt(Ease(t)));
		if (t < 1f) return;
		Destroy(this);
		if (!string.IsNullOrEmpty(onComplete) && onCompleteTarget != null)
			onCompleteTarget.SendMessage(onComplete, onCompleteParams, SendMessageOptions.DontRequireReceiver);
	}

	void Apply (Vector3 v) {
		if (kind == "scale") transform.localScale = v;
		else if (isLocal) transform.localPosition = v;
		else transform.position = v;
	}

	/// <summary>
	/// The point at a share of the path's whole length, along its straight legs.
	/// </summary>
	Vector3 PointAt (float share) {
		float total = 0f;
		for (int i = 1; i < points.Length; i++) total += Vector3.Distance(points[i - 1], points[i]);
		float left = share * total;
		for (int i = 1; i < points.Length; i++) {
			float leg = Vector3.Distance(points[i - 1], points[i]);
			if (left <= leg && leg > 0f) return Vector3.Lerp(points[i - 1], points[i], left / leg);
			left -= leg;
		}
		return points[points.Length - 1];
	}

	float Ease (float t) {
		switch (easeType) {
		case EaseType.linear: return t;
		case EaseType.easeInQuad: return t * t;
		case EaseType.easeInOutQuad: return t < 0.5f ? 2f * t * t : 1f - 2f * (1f - t) * (1f - t);
		// The spring ease type falls to this quadratic ease-out, and easeOutQuad is also the
		// default here, whereas real iTween has its own spring curve and defaults to easeOutExpo.
		default: return 1f - (1f - t) * (1f - t);
		}
	}
}
