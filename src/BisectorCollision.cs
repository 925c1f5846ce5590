/*
 * Stops dragging a UI object when it enters a trigger named BisectCollider and snaps the drag
 * target back to the drag component's before position. EnableDrag then restores dragging and moves
 * the target to the spot stored by SavePreviousPosition.
 */
using UnityEngine;

public class BisectorCollision : MonoBehaviour {
	
	Vector3 previous;
	bool crossline;
	
	// Use this for initialization
	void Start () {
		
	
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	
	
	
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name=="BisectCollider")
		{
			crossline = true;
			
			Debug.Log("eeeennnteerrredd");
			GetComponent<UIDragObject>().enabled =false;
			GetComponent<UIDragObject>().target.gameObject.transform.localPosition = GetComponent<UIDragObject>().before;
			GetComponent<UIDragObject>().momentumAmount = 0f;
			
		}
		
	}
	
	public void SavePreviousPosition()
	{
		
		previous =GetComponent<UIDragObject>().target.gameObject.transform.localPosition;
		
		
	}

	
	public void EnableDrag()
	{
		// Acts only after a BisectCollider hit; otherwise the call leaves everything as is.
		if(crossline)
		{
			GetComponent<UIDragObject>().enabled =true;
			GetComponent<UIDragObject>().target.gameObject.transform.localPosition = previous;
			crossline =false;
		}
		
	}
	

}
