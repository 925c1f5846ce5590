using UnityEngine;

/// <summary>
/// Start and Update do nothing.
/// </summary>
public class FacebookControllerScript : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
