/*
 * Moves each smoke texture left 1.5 local units per frame and jumps it back to x 960 once x
 * reaches -960.
 */
using UnityEngine;

public class SmokeController : MonoBehaviour {

	public UITexture[] _smokes;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		foreach(UITexture t in _smokes)
		{
			float x = t.gameObject.transform.localPosition.x;
			t.gameObject.transform.localPosition = new Vector3(x = x-1.5f, t.gameObject.transform.localPosition.y, t.gameObject.transform.localPosition.z);
			
			
			// The check uses the already-moved x, so a texture starting at 960 wraps after 1280
			// frames.
			if(x <= -960)
			{
				t.gameObject.transform.localPosition = new Vector3(960, t.gameObject.transform.localPosition.y, t.gameObject.transform.localPosition.z);
			}
		}	
	}
}
