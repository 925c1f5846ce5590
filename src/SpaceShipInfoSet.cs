/*
 * Sets up the scene for the chosen ship. Awake reads the saved ship number and galaxy, activates
 * the matching model and galaxy, and fills SU_Spaceship's static thruster list and laser prefab.
 */
using UnityEngine;
using ELROTRA;

public class SpaceShipInfoSet : MonoBehaviour {
	
	public GameObject SpaceShip;
	public static int SpaceShipNumber;
	public GameObject[] SpaceShipModel;
	public Transform[] _lasershotsPrefabs;
	public GameObject[] Galaxies;
	
	int CurrentGalaxy;
	
	void Awake()
	{
		SpaceShipNumber = PlayerPrefs.GetInt(GP8Strings.PREF_CURRENT_SHIP_NUMBER);
		Debug.Log("ship number" + SpaceShipNumber);
		// The saved ship number indexes both SpaceShipModel and _lasershotsPrefabs, so the two
		// arrays must line up.
		SpaceShipModel[SpaceShipNumber].SetActive(true);	
		
		CurrentGalaxy = PlayerPrefsUtility.GetLastSelectedGalaxy();
		Galaxies[CurrentGalaxy].SetActive(true);
		
		// Only active tagged objects are found, so this must run after the chosen model has been
		// activated.
		GameObject[] thrusterGameObjs = GameObject.FindGameObjectsWithTag("Thruster");
		int count = thrusterGameObjs.Length;
		SU_Spaceship.thrusters = new SU_Thruster[count];
		SU_Spaceship.laserShotPrefab = _lasershotsPrefabs[SpaceShipNumber];
		for (int i=0; i < count; i++){
			SU_Spaceship.thrusters[i] = thrusterGameObjs[i].GetComponent<SU_Thruster>();
		}
	}
	// Update is called once per frame
	void Update () {
		
	}
}
