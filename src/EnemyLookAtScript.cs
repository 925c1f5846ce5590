using UnityEngine;

public class EnemyLookAtScript : MonoBehaviour {

	/// <summary>
	/// Public busy flag; this class itself never sets or reads it.
	/// </summary>
	public bool isBusy;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
