/*
 * At start, moves four control buttons to the positions saved in PlayerPrefs.
 */
using UnityEngine;

public class DragAnimationWrapper : MonoBehaviour
{
	public GameObject AttractButton;
	public GameObject FireButton;
	public GameObject MissileButton;
	public GameObject AccelerationButton;
	
	void Start ()
	{
		
		// If any one of the four x keys exists, all four buttons move. PlayerPrefs.GetFloat
		// returns 0 for a missing key, so a button with no saved values lands at local (0, 0, 0).
		if(PlayerPrefs.HasKey ("attractxpos") || PlayerPrefs.HasKey ("firexpos") || PlayerPrefs.HasKey ("missilexpos") || PlayerPrefs.HasKey ("accelerationxpos"))
		{
			
			
			
			Debug.Log (PlayerPrefs.GetFloat("attractxpos").ToString());
			
			AttractButton.transform.localPosition = new Vector3(PlayerPrefs.GetFloat("attractxpos"),PlayerPrefs.GetFloat("attractypos"),0);
			FireButton.transform.localPosition =new Vector3(PlayerPrefs.GetFloat("firexpos"),PlayerPrefs.GetFloat("fireypos"),0);
			MissileButton.transform.localPosition=new Vector3(PlayerPrefs.GetFloat("missilexpos"),PlayerPrefs.GetFloat("missileypos"),0);
			AccelerationButton.transform.localPosition=new Vector3(PlayerPrefs.GetFloat("accelerationxpos"),PlayerPrefs.GetFloat("accelerationypos"),0);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
