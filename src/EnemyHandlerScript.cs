/*
 * Spawns enemies near the spaceship on a repeating timer, capped by a total count and by how many
 * may be alive at once. Start sets the limits: fixed values in the training level, parsed
 * constants elsewhere. It then fills tables of prefab names and health per enemy type and starts
 * SpawnEnemyTimer. Each timer pass picks a type from the objective value and calls SpawnEnemy. The
 * static enemy-destroyed event lowers the live count, so later passes can spawn again.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class EnemyHandlerScript : MonoBehaviour {
	
	public GameObject _spaceShip;
	/// <summary>
	/// Seconds between timer passes; WaitForSeconds follows Time.timeScale, so a time scale of zero
	/// halts spawning.
	/// </summary>
	public float _enemySpawnTime = 10;
	
	[HideInInspector]
	public int _enemySpawnRange;
	[HideInInspector]
	public int _totalEnemies;
	[HideInInspector]
	public int _enemiesAt_A_Time;
	[HideInInspector]
	public int _value_objective_type_of_enemy;
	
	/// <summary>
	/// The spawned count only grows and is checked against _totalEnemies; the current count rises
	/// per spawn, falls per destroy event, and is checked against _enemiesAt_A_Time.
	/// </summary>
	int _numberOfSpawnedEnemies;
	int _currentNumberOfEnemies;
	[HideInInspector]
	public ENEMY_TYPE currentEnemy;
	
	/// <summary>
	/// Both tables are keyed by enemy type, for example ENEMY3 maps to the gameplay prefab "Enemy2"
	/// with 12 health.
	/// </summary>
	Dictionary<ENEMY_TYPE, string> _enemiesCollection = new Dictionary<ENEMY_TYPE, string>();
	Dictionary<ENEMY_TYPE, int> _enemiesCollectionHeatlh = new Dictionary<ENEMY_TYPE, int>();
	
	void OnEnable()
	{
		// Destroy events raised while this component is disabled are not counted against the live
		// total.
		EnemiesScript.OnEnemyDestroyListener += OnEnemyDestroy;
	}
	
	void OnDisable()
	{
		EnemiesScript.OnEnemyDestroyListener -= OnEnemyDestroy;
	}
	
	void Start () 
	{
		if(Application.loadedLevelName == GP8Strings.RESOURCE_LEVEL_NAME_FOR_TRAINING)
		{
			_enemySpawnRange = 10;
			_totalEnemies = 1;
			_enemiesAt_A_Time = 1;
			currentEnemy = ENEMY_TYPE.ENEMY1;
			_value_objective_type_of_enemy = 1;
		}
		else
		{
			// int.Parse throws FormatException on a non-numeric constant, which would end Start
			// before the timer is started.
			_enemySpawnRange = int.Parse(Constants.VALUE_ENEMY_SPAWN_DISTANCE);
			_totalEnemies = int.Parse(Constants.VALUE_TOTAL_NUMBER_OF_ENEMIES);
			_enemiesAt_A_Time =	int.Parse(Constants.VALUE_ENEMIES_AT_A_TIME);
			_value_objective_type_of_enemy = int.Parse(Constants.VALUE_OBJECTIVE_TYPE_OF_ENEMY);
			
		    print("ascascascasca"+_enemySpawnRange);
		}
		_enemiesCollection.Add(ENEMY_TYPE.ENEMY1, "Enemy0");
		_enemiesCollection.Add(ENEMY_TYPE.ENEMY2, "Enemy1");
		_enemiesCollection.Add(ENEMY_TYPE.ENEMY3, "Enemy2");
		_enemiesCollection.Add(ENEMY_TYPE.ENEMY4, "Enemy3");
		_enemiesCollection.Add(ENEMY_TYPE.ENEMY5, "Enemy4");
		_enemiesCollection.Add(ENEMY_TYPE.ENEMY6, "Enemy5");
		_enemiesCollection.Add(ENEMY_TYPE.ENEMY7, "Enemy6");
		_enemiesCollection.Add(ENEMY_TYPE.ENEMY8, "Enemy7");
		_enemiesCollection.Add(ENEMY_TYPE.ENEMY9, "Enemy8");
		_enemiesCollection.Add(ENEMY_TYPE.ENEMY10, "Enemy9");
		_enemiesCollection.Add(ENEMY_TYPE.ENEMY11, "Enemy10");
		_enemiesCollection.Add(ENEMY_TYPE.ENEMY12, "Enemy11");
		_enemiesCollection.Add(ENEMY_TYPE.ENEMY13, "Enemy12");
		_enemiesCollection.Add(ENEMY_TYPE.ENEMY14, "Enemy13");
		_enemiesCollection.Add(ENEMY_TYPE.ENEMY15, "Enemy14");
		
		_enemiesCollectionHeatlh.Add(ENEMY_TYPE.ENEMY1, 4);
		_enemiesCollectionHeatlh.Add(ENEMY_TYPE.ENEMY2, 9);
		_enemiesCollectionHeatlh.Add(ENEMY_TYPE.ENEMY3, 12);
		_enemiesCollectionHeatlh.Add(ENEMY_TYPE.ENEMY4, 16);
		_enemiesCollectionHeatlh.Add(ENEMY_TYPE.ENEMY5, 19);
		_enemiesCollectionHeatlh.Add(ENEMY_TYPE.ENEMY6, 21);
		_enemiesCollectionHeatlh.Add(ENEMY_TYPE.ENEMY7, 24);
		_enemiesCollectionHeatlh.Add(ENEMY_TYPE.ENEMY8, 29);
		_enemiesCollectionHeatlh.Add(ENEMY_TYPE.ENEMY9, 33);
		_enemiesCollectionHeatlh.Add(ENEMY_TYPE.ENEMY10, 36);
		_enemiesCollectionHeatlh.Add(ENEMY_TYPE.ENEMY11, 38);
		_enemiesCollectionHeatlh.Add(ENEMY_TYPE.ENEMY12, 41);
		_enemiesCollectionHeatlh.Add(ENEMY_TYPE.ENEMY13, 44);
		_enemiesCollectionHeatlh.Add(ENEMY_TYPE.ENEMY14, 47);
		_enemiesCollectionHeatlh.Add(ENEMY_TYPE.ENEMY15, 50);
		// Started last because the first pass runs inside this call and already indexes both
		// tables.
		StartCoroutine("SpawnEnemyTimer");
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void SpawnEnemy(ENEMY_TYPE enemyType)
	{
		// With the ship gone the timer is stopped by its string name, which matches how Start
		// launched it.
		if(_spaceShip == null)
		{
			StopCoroutine("SpawnEnemyTimer");
			return;
		}
		// Example: with a total of 5 and 2 at a time, two enemies spawn, then passes return early
		// until a destroy event frees a slot, and nothing more spawns after the fifth.
		if(_numberOfSpawnedEnemies >= _totalEnemies ||  _currentNumberOfEnemies >= _enemiesAt_A_Time )
			return;
		_numberOfSpawnedEnemies++;
		_currentNumberOfEnemies++;
		// The int overload of Random.Range excludes its maximum, so a range of 1500 gives offsets
		// of 500 to 1499, placing the enemy on the positive side of the ship on every axis.
		int xPos = UnityEngine.Random.Range(500,_enemySpawnRange);
		int yPos = UnityEngine.Random.Range(500,_enemySpawnRange);
		int zPos = UnityEngine.Random.Range(500,_enemySpawnRange);
		
		Vector3 enemyIntialPos = new Vector3(_spaceShip.transform.position.x+xPos,
		                                    _spaceShip.transform.position.y+yPos,
		                                    _spaceShip.transform.position.z+zPos);
		
		
		// Health is written onto the new copy, before its Start runs, so the loaded prefab keeps
		// its own value.
		GameObject enemy = Utils.GetPrefabFromResourcesOfType(PREFAB_TYPE.GAMEPLAY, _enemiesCollection[enemyType]) as GameObject;
		enemy = Instantiate(enemy,enemyIntialPos,Quaternion.identity) as GameObject;
		enemy.GetComponent<EnemiesScript>().health = _enemiesCollectionHeatlh[enemyType];
	}
	
	/// <summary>
	/// Same steps as the public overload, but the type comes from currentEnemy, which Start sets
	/// only in the training level.
	/// </summary>
	private void SpawnEnemy()
	{
		if(_spaceShip == null)
		{
			StopCoroutine("SpawnEnemyTimer");
			return;
		}
		if(_numberOfSpawnedEnemies >= _totalEnemies ||  _currentNumberOfEnemies >= _enemiesAt_A_Time )
			return;
		_numberOfSpawnedEnemies++;
		_currentNumberOfEnemies++;
		int xPos = UnityEngine.Random.Range(500,_enemySpawnRange);
		int yPos = UnityEngine.Random.Range(500,_enemySpawnRange);
		int zPos = UnityEngine.Random.Range(500,_enemySpawnRange);
		
		Vector3 enemyIntialPos = new Vector3(_spaceShip.transform.position.x+xPos,
		                                    _spaceShip.transform.position.y+yPos,
		                                    _spaceShip.transform.position.z+zPos);
		
		GameObject enemy = Utils.GetPrefabFromResourcesOfType(PREFAB_TYPE.GAMEPLAY, _enemiesCollection[currentEnemy]) as GameObject;
		enemy = Instantiate(enemy,enemyIntialPos,Quaternion.identity) as GameObject;
		enemy.GetComponent<EnemiesScript>().health = _enemiesCollectionHeatlh[currentEnemy];
	}
	
	IEnumerator SpawnEnemyTimer()
	{
		// Objective value n selects ENEMY(n+1): the training value 1 spawns ENEMY2, prefab
		// "Enemy1", with 9 health. Values outside 0 to 14 spawn nothing, but the timer still
		// repeats.
		switch(_value_objective_type_of_enemy)
		{
		case 0: SpawnEnemy(ENEMY_TYPE.ENEMY1); break;
		case 1: SpawnEnemy(ENEMY_TYPE.ENEMY2); break;
		case 2: SpawnEnemy(ENEMY_TYPE.ENEMY3); break;
		case 3: SpawnEnemy(ENEMY_TYPE.ENEMY4); break;
		case 4: SpawnEnemy(ENEMY_TYPE.ENEMY5); break;
		case 5: SpawnEnemy(ENEMY_TYPE.ENEMY6); break;
		case 6: SpawnEnemy(ENEMY_TYPE.ENEMY7); break;
		case 7: SpawnEnemy(ENEMY_TYPE.ENEMY8); break;
		case 8: SpawnEnemy(ENEMY_TYPE.ENEMY9); break;
		case 9: SpawnEnemy(ENEMY_TYPE.ENEMY10); break;
		case 10: SpawnEnemy(ENEMY_TYPE.ENEMY11); break;
		case 11: SpawnEnemy(ENEMY_TYPE.ENEMY12); break;
		case 12: SpawnEnemy(ENEMY_TYPE.ENEMY13); break;
		case 13: SpawnEnemy(ENEMY_TYPE.ENEMY14); break;
		case 14: SpawnEnemy(ENEMY_TYPE.ENEMY15); break;
		}
		yield return new WaitForSeconds(_enemySpawnTime);
		// Each pass starts a fresh coroutine after its wait instead of looping, so one
		// StopCoroutine by name ends the chain.
		StartCoroutine("SpawnEnemyTimer");
	}
	
	private void OnEnemyDestroy(){
		// Runs for every enemy destroy event and has no lower bound.
		_currentNumberOfEnemies--;
	}
}
