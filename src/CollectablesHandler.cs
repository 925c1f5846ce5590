/*
 * Spawns an Armor prefab at a random offset around the spaceship once in Start and again whenever
 * the Collectables respawn event fires, while the handler is enabled.
 */
using UnityEngine;

public class CollectablesHandler : MonoBehaviour
{
	public GameObject _spaceShip;
	int _collectableRange = Constants.CollectableSpawnRange;


	void OnEnable()
	{
		Collectables.RespawnCollectableListener += ReSpawnCollectable;
	}

	void OnDisable()
	{
		Collectables.RespawnCollectableListener -= ReSpawnCollectable;

	}

	void Start () {
		ReSpawnCollectable ();
	}

	void Update () {
	
	}

	public void ReSpawnCollectable()
	{
		// Random.Range with int arguments excludes the maximum, so with a range of 10 each axis
		// offset falls in -10 through 9.
		int x = Random.Range (-_collectableRange, _collectableRange);
		int y = Random.Range (-_collectableRange, _collectableRange);
		int z = Random.Range (-_collectableRange, _collectableRange);
		Vector3 newPositionVector = new Vector3 (_spaceShip.transform.localPosition.x + x, _spaceShip.transform.localPosition.y + y, _spaceShip.transform.localPosition.z + z);
		Instantiate (Utils.GetPrefabFromResourcesOfType (PREFAB_TYPE.GAMEPLAY, "Armor"), newPositionVector, Quaternion.identity);
	}

}
