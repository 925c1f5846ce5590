// Stand-in for iTween's path component: named node lists placed in a scene.
using System.Collections.Generic;
using UnityEngine;

public class iTweenPath : MonoBehaviour {
	static readonly Dictionary<string, iTweenPath> paths = new Dictionary<string, iTweenPath>();

	public string pathName = "";
	public List<Vector3> nodes = new List<Vector3>();

	void OnEnable () {
		paths[pathName.ToLower()] = this;
	}

	void OnDisable () {
		iTweenPath current;
		if (paths.TryGetValue(pathName.ToLower(), out current) && current == this) paths.Remove(pathName.ToLower());
	}

	public static Vector3[] GetPath (string requestedName) {
		iTweenPath path;
		if (paths.TryGetValue(requestedName.ToLower(), out path)) return path.nodes.ToArray();
		Debug.LogError("iTweenPath: no path named " + requestedName);
		return null;
	}

	public static Vector3[] GetPathReversed (string requestedName) {
		Vector3[] nodes = GetPath(requestedName);
		if (nodes != null) System.Array.Reverse(nodes);
		return nodes;
	}
}
