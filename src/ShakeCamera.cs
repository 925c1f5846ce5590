/*
 * Camera component with a Shake method and fields for its shake state.
 */
using UnityEngine;

public class ShakeCamera : MonoBehaviour {
	
	Vector3 _originPosition;
	Quaternion _originRotation;
	float _shakeDecay;
	float _shakeIntensity;
	
	// Use this for initialization
	void Start () {
	}
	
	public void Shake () {

	}
}
