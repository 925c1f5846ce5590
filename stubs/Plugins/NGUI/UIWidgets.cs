// Stand-in for NGUI's widgets and panel: labels, sprites and textures with their alpha.
using UnityEngine;

public class UIRect : MonoBehaviour {
	[SerializeField] float mAlpha = 1f;

	public float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }
}

public class UIWidget : UIRect {
}

public class UILabel : UIWidget {
	[SerializeField] string mText = "";

	public string text { get { return mText; } set { mText = value ?? ""; } }
}

public class UISprite : UIWidget {
	public string spriteName = "";
	public float fillAmount = 1f;
}

public class UITexture : UIWidget {
	public Texture mainTexture;
}

/// <summary>
/// Shows a clipSize window of its children, shifted by clipOffset.
/// </summary>
public class UIPanel : UIRect {
	public Vector2 clipSize;
	public Vector2 clipOffset;
}
