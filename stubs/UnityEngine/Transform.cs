// Stand-in for the Unity engine: Transform, with parents and children, local and world position,
// rotation and scale.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	public class Transform : Component, IEnumerable {
		[NonSerialized] internal Vector3 lp;
		[NonSerialized] internal Quaternion lr = Quaternion.identity;
		[NonSerialized] internal Vector3 ls = Vector3.one;
		[NonSerialized] internal Transform parentInternal;
		[NonSerialized] internal readonly List<Transform> children = new List<Transform>();

		public Transform parent {
			get { return parentInternal; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				// Only world position and rotation are kept across the reparent. Local scale is
				// left as it was, so world scale changes, whereas Unity keeps world scale as well.
				SetParentLocal(value);
				position = p;
				rotation = r;
			}
		}

		internal void SetParentLocal (Transform value) {
			if (parentInternal != null) parentInternal.children.Remove(this);
			parentInternal = value;
			if (value != null) value.children.Add(this);
		}

		public Transform root { get { Transform t = this; while (t.parentInternal != null) t = t.parentInternal; return t; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children[index]; }
		public IEnumerator GetEnumerator () { return new List<Transform>(children).GetEnumerator(); }

		public Transform Find (string name) {
			Transform t = this;
			foreach (string part in name.Split('/')) {
				Transform next = null;
				foreach (Transform c in t.children) if (c.name == part) { next = c; break; }
				if (next == null) return null;
				t = next;
			}
			return t;
		}

		public bool IsChildOf (Transform p) {
			for (Transform t = this; t != null; t = t.parentInternal) if (t == p) return true;
			return false;
		}

		public Vector3 localPosition { get { return lp; } set { lp = value; } }
		public Quaternion localRotation { get { return lr; } set { lr = value; } }
		public Vector3 localScale { get { return ls; } set { ls = value; } }

		public Vector3 position {
			get { return parentInternal == null ? lp : parentInternal.TransformPoint(lp); }
			set { lp = parentInternal == null ? value : parentInternal.InverseTransformPoint(value); }
		}

		public Quaternion rotation {
			get { return parentInternal == null ? lr : parentInternal.rotation * lr; }
			set { lr = parentInternal == null ? value : Quaternion.Inverse(parentInternal.rotation) * value; }
		}

		public Vector3 lossyScale { get { return parentInternal == null ? ls : Vector3.Scale(parentInternal.lossyScale, ls); } }

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return lr.eulerAngles; } set { lr = Quaternion.Euler(value); } }

		public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public Vector3 TransformPoint (Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }

		public Vector3 InverseTransformPoint (Vector3 p) {
			Vector3 s = lossyScale, v = Quaternion.Inverse(rotation) * (p - position);
			return new Vector3(s.x == 0 ? 0 : v.x / s.x, s.y == 0 ? 0 : v.y / s.y, s.z == 0 ? 0 : v.z / s.z);
		}

		public Vector3 TransformDirection (Vector3 d) { return rotation * d; }
		public Vector3 InverseTransformDirection (Vector3 d) { return Quaternion.Inverse(rotation) * d; }

		public void Translate (Vector3 translation) { Translate(translation, Space.Self); }

		public void Translate (Vector3 translation, Space relativeTo) {
			position += relativeTo == Space.Self ? TransformDirection(translation) : translation;
		}

		public void Rotate (Vector3 eulerAngles) { Rotate(eulerAngles, Space.Self); }

		public void Rotate (Vector3 eulerAngles, Space relativeTo) {
			Quaternion q = Quaternion.Euler(eulerAngles);
			if (relativeTo == Space.Self) lr = lr * q;
			else rotation = q * rotation;
		}

		public void Rotate (Vector3 axis, float angle, Space relativeTo) {
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			if (relativeTo == Space.Self) lr = lr * q;
			else rotation = q * rotation;
		}

		public void LookAt (Transform target) { LookAt(target.position, Vector3.up); }

		public void LookAt (Vector3 worldPosition) { LookAt(worldPosition, Vector3.up); }

		public void LookAt (Vector3 worldPosition, Vector3 worldUp) {
			Vector3 d = worldPosition - position;
			if (d.sqrMagnitude > 1e-10f) rotation = Quaternion.LookRotation(d, worldUp);
		}
	}
}
