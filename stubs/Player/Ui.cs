// Stand-in for the Unity editor's scene files: small helpers that build NGUI objects in code, as a
// designer would lay them out.
using UnityEngine;

public static class Ui {
	public static int Layer (string name) { return LayerMask.NameToLayer(name); }

	/// <summary>
	/// A child at a local position, on its parent's layer.
	/// </summary>
	public static GameObject Obj (string name, GameObject parent, float x = 0, float y = 0) {
		GameObject go = new GameObject(name);
		if (parent != null) {
			go.transform.parent = parent.transform;
			go.layer = parent.layer;
		}
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	public static T Add<T> (string name, GameObject parent, float x = 0, float y = 0) where T : Component {
		return Obj(name, parent, x, y).AddComponent<T>();
	}

	/// <summary>
	/// The UI root with its event camera, listening to every layer until a script narrows it.
	/// </summary>
	public static UICamera Root (string name) {
		GameObject root = new GameObject(name);
		root.layer = Layer("UI-Gameplay");
		root.AddComponent<UIPanel>();
		return Add<UICamera>("Camera", root);
	}

	public static UILabel Label (string name, GameObject parent, string text = "", float x = 0, float y = 0) {
		UILabel label = Add<UILabel>(name, parent, x, y);
		label.text = text;
		return label;
	}

	public static UISprite Sprite (string name, GameObject parent, string spriteName, float x = 0, float y = 0) {
		UISprite sprite = Add<UISprite>(name, parent, x, y);
		sprite.spriteName = spriteName;
		return sprite;
	}

	public static UITexture Texture (string name, GameObject parent, float x = 0, float y = 0) {
		return Add<UITexture>(name, parent, x, y);
	}

	/// <summary>
	/// A tappable button with its background sprite, sending function to target when tapped.
	/// </summary>
	public static GameObject Button (string name, GameObject parent, GameObject target, string function, float x = 0, float y = 0) {
		GameObject go = Sprite(name, parent, name, x, y).gameObject;
		go.AddComponent<BoxCollider>().size = new Vector3(120, 60, 1);
		go.AddComponent<UIButton>();
		Message(go, target, function, UIButtonMessage.Trigger.OnClick);
		return go;
	}

	public static UIButtonMessage Message (GameObject go, GameObject target, string function, UIButtonMessage.Trigger trigger) {
		UIButtonMessage message = go.AddComponent<UIButtonMessage>();
		message.target = target;
		message.functionName = function;
		message.trigger = trigger;
		return message;
	}

	public static TweenAlpha Fade (GameObject go, float from, float to, float duration) {
		TweenAlpha tween = go.AddComponent<TweenAlpha>();
		tween.from = from;
		tween.to = to;
		tween.duration = duration;
		tween.enabled = false;
		return tween;
	}

	public static TweenPosition Slide (GameObject go, Vector3 from, Vector3 to, float duration) {
		TweenPosition tween = go.AddComponent<TweenPosition>();
		tween.from = from;
		tween.to = to;
		tween.duration = duration;
		tween.enabled = false;
		go.transform.localPosition = from;
		return tween;
	}

	public static iTweenPath Path (string name, GameObject parent, params Vector3[] nodes) {
		iTweenPath path = Add<iTweenPath>(name, parent);
		path.pathName = name;
		path.nodes.AddRange(nodes);
		return path;
	}

	/// <summary>
	/// The modal popup on the popup layer: faded out, its buttons off until a script shows it.
	/// </summary>
	public static PopupScript Popup (GameObject parent, UICamera camera) {
		GameObject root = Obj("Popup", parent);
		root.layer = Layer("popup");
		root.AddComponent<UIPanel>().alpha = 0;
		Fade(root, 0, 1, 0.3f);
		PopupScript popup = root.AddComponent<PopupScript>();
		popup.UICamera = camera;
		popup.BlackBG = Texture("BlackBG", root);
		Fade(popup.BlackBG.gameObject, 0, 0.7f, 0.3f);
		popup.bg = Texture("PopupBG", root);
		Fade(popup.bg.gameObject, 0, 1, 0.3f);
		popup.TopBar = Texture("PopupTopBar", root);
		Slide(popup.TopBar.gameObject, new Vector3(0, 500, 0), new Vector3(0, 150, 0), 0.3f);
		popup.BottomBar = Texture("PopupBottomBar", root);
		Slide(popup.BottomBar.gameObject, new Vector3(0, -500, 0), new Vector3(0, -150, 0), 0.3f);
		popup.MessageLabel = Label("PopupMessage", root);
		Fade(popup.MessageLabel.gameObject, 0, 1, 0.3f);
		popup.ButtonOK = PopupButton("PopupOK", root, "OnPopupOkButtonPressed", 0);
		popup.ButtonYES = PopupButton("PopupYes", root, "OnPopupYesButtonPressed", -100);
		popup.ButtonNO = PopupButton("PopupNo", root, "OnPopupNoButtonPressed", 100);
		return popup;
	}

	static UIButton PopupButton (string name, GameObject root, string function, float x) {
		GameObject button = Button(name, root, root, function, x, -100);
		button.SetActive(false);
		return button.GetComponent<UIButton>();
	}
}
