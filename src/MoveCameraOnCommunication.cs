using UnityEngine;

public class MoveCameraOnCommunication : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// Set once: the camera drifts along z at 5 units/s and turns slowly around y.
		this.rigidbody.velocity=new Vector3(0,0,5);
		this.rigidbody.angularVelocity  =new Vector3(0,0.03f,0);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
