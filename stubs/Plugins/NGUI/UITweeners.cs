// Stand-in for NGUI's tweeners and typewriter effect, animating over game time.
using UnityEngine;

/// <summary>
/// Runs while enabled: after delay seconds the factor moves toward 1 (forward) or 0 (reverse)
/// over duration seconds, and the tween turns itself off when it gets there.
/// </summary>
public abstract class UITweener : MonoBehaviour {
	public float duration = 1f;
	public float delay;
	[SerializeField] float mFactor;
	[SerializeField] float mDirection = 1f;
	float mWaited;

	public float tweenFactor { get { return mFactor; } set { mFactor = Mathf.Clamp01(value); Sample(mFactor); } }

	public void PlayForward () { Play(1f); }

	public void PlayReverse () { Play(-1f); }

	void Play (float direction) {
		mDirection = direction;
		mWaited = 0f;
		enabled = true;
	}

	public void ResetToBeginning () {
		mFactor = mDirection < 0f ? 1f : 0f;
		Sample(mFactor);
	}

	void Update () {
		mWaited += Time.deltaTime;
		if (mWaited < delay) return;
		mFactor = duration > 0f ? Mathf.Clamp01(mFactor + mDirection * Time.deltaTime / duration) : (mDirection > 0f ? 1f : 0f);
		Sample(mFactor);
		if ((mDirection > 0f && mFactor >= 1f) || (mDirection < 0f && mFactor <= 0f)) enabled = false;
	}

	protected abstract void Sample (float factor);
}

public class TweenAlpha : UITweener {
	public float from = 1f;
	public float to = 1f;

	protected override void Sample (float factor) {
		UIRect rect = GetComponent<UIRect>();
		if (rect != null) rect.alpha = Mathf.Lerp(from, to, factor);
	}
}

public class TweenPosition : UITweener {
	public Vector3 from;
	public Vector3 to;

	protected override void Sample (float factor) {
		transform.localPosition = Vector3.Lerp(from, to, factor);
	}
}

/// <summary>
/// Takes the label's text on its first update and shows it again charsPerSecond letters a second,
/// then removes itself.
/// </summary>
public class TypewriterEffect : MonoBehaviour {
	public int charsPerSecond = 40;
	UILabel mLabel;
	string mText;
	float mShown;

	void Update () {
		if (mLabel == null) {
			mLabel = GetComponent<UILabel>();
			mText = mLabel.text;
			mLabel.text = "";
		}
		mShown += charsPerSecond * Time.deltaTime;
		int count = Mathf.Min(mText.Length, Mathf.FloorToInt(mShown));
		mLabel.text = mText.Substring(0, count);
		if (count >= mText.Length) Destroy(this);
	}
}
