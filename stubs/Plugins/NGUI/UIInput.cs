// Stand-in for NGUI's input side: the event camera, buttons, button messages, event listeners,
// slider, scroll view and drag object, driven by OnClick, OnPress and OnDrag messages.
using UnityEngine;

public class UICamera : MonoBehaviour {
	public static RaycastHit lastHit;

	public LayerMask eventReceiverMask = -1;
}

public class UIButton : MonoBehaviour {
	public bool isEnabled {
		get { return enabled && collider != null && collider.enabled; }
		set { if (collider != null) collider.enabled = value; }
	}
}

public class UIButtonMessage : MonoBehaviour {
	public enum Trigger { OnClick, OnMouseOver, OnMouseOut, OnPress, OnRelease, OnDoubleClick }

	public GameObject target;
	public string functionName;
	public Trigger trigger = Trigger.OnClick;

	void OnClick () {
		if (enabled && trigger == Trigger.OnClick) Send();
	}

	void OnPress (bool isPressed) {
		if (enabled && ((isPressed && trigger == Trigger.OnPress) || (!isPressed && trigger == Trigger.OnRelease))) Send();
	}

	void Send () {
		if (string.IsNullOrEmpty(functionName)) return;
		GameObject receiver = target != null ? target : gameObject;
		receiver.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
	}
}

public class UIEventListener : MonoBehaviour {
	public delegate void VoidDelegate (GameObject go);
	public delegate void BoolDelegate (GameObject go, bool state);
	public delegate void VectorDelegate (GameObject go, Vector2 delta);

	public VoidDelegate onClick;
	public BoolDelegate onPress;
	public VectorDelegate onDrag;

	void OnClick () { if (onClick != null) onClick(gameObject); }
	void OnPress (bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }
	void OnDrag (Vector2 delta) { if (onDrag != null) onDrag(gameObject, delta); }

	public static UIEventListener Get (GameObject go) {
		UIEventListener listener = go.GetComponent<UIEventListener>();
		return listener != null ? listener : go.AddComponent<UIEventListener>();
	}
}

/// <summary>
/// A drag along x moves the value by the drag over fullSize pixels.
/// </summary>
public class UISlider : MonoBehaviour {
	[SerializeField] float mValue = 1f;
	public float fullSize = 200f;

	public float value { get { return mValue; } set { mValue = Mathf.Clamp01(value); } }

	void OnDrag (Vector2 delta) {
		if (enabled) value += delta.x / fullSize;
	}
}

/// <summary>
/// Moves its panel; the clip offset shifts the other way, so the content stays in place while the
/// window over it moves. Restricting keeps the window over the widgets it holds.
/// </summary>
public class UIScrollView : MonoBehaviour {
	public void MoveRelative (Vector3 relative) {
		transform.localPosition += relative;
		UIPanel panel = GetComponent<UIPanel>();
		panel.clipOffset = new Vector2(panel.clipOffset.x - relative.x, panel.clipOffset.y - relative.y);
	}

	public bool RestrictWithinBounds (bool instant) {
		UIPanel panel = GetComponent<UIPanel>();
		float min = float.MaxValue, max = float.MinValue;
		foreach (UIWidget w in GetComponentsInChildren<UIWidget>()) {
			float x = transform.InverseTransformPoint(w.transform.position).x;
			min = Mathf.Min(min, x);
			max = Mathf.Max(max, x);
		}
		if (min > max) return false;
		float half = panel.clipSize.x * 0.5f;
		float offset = Mathf.Clamp(panel.clipOffset.x, min + half, Mathf.Max(min + half, max - half));
		if (Mathf.Approximately(offset, panel.clipOffset.x)) return false;
		MoveRelative(new Vector3(panel.clipOffset.x - offset, 0, 0));
		return true;
	}
}

/// <summary>
/// A drag moves the target by the drag; before holds where it stood before the last move.
/// </summary>
public class UIDragObject : MonoBehaviour {
	public Transform target;
	public Vector3 before;
	public float momentumAmount = 35f;

	void OnPress (bool isPressed) {
		if (enabled && isPressed && target != null) before = target.localPosition;
	}

	void OnDrag (Vector2 delta) {
		if (!enabled || target == null) return;
		before = target.localPosition;
		target.localPosition += (Vector3)delta;
	}
}
