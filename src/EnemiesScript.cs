/*
 * Drives one enemy ship: it sets its speed, fire rate and health, claims one of ten shared look-at
 * slots, eases toward that slot each frame while facing the player ship, and fires lasers on a
 * repeating timer. Start picks fixed numbers on the training level, or parses the Constants VALUE_
 * strings elsewhere. It then finds the objects named "Spaceship" and EnemylookAtTarget0 to 9, and
 * claims the first slot whose isBusy flag is false. The isBusy flags are shared by all enemies.
 * OnDestroy frees the claimed slot, adds one to the stored TotalKills count and raises
 * OnEnemyDestroyListener.
 */
using UnityEngine;
using System.Collections;

public class EnemiesScript : MonoBehaviour
{
	#region Local Assit
	public delegate void OnEnemyDestroyDelegate();
	/// <summary>
	/// Static, so a subscriber hears the destruction of every enemy, and the event passes no
	/// arguments.
	/// </summary>
	public static event OnEnemyDestroyDelegate OnEnemyDestroyListener;
	
	public delegate void HitBySpaceShipDelegate();
	public static event HitBySpaceShipDelegate HitBySpaceShipListener;
	#endregion

	[HideInInspector] public int _enemySpawnRange;
	public Transform target;
	[HideInInspector] public float smoothTime;
	[HideInInspector] public int health;
	public Vector3[] weaponMountPoints;
	public Transform laserShotPrefab;	
	public AudioClip soundEffectFire;
	public float xOffset = 1.0f;
	public float yOffset = 1.0f;
	public float zOffset = 1.0f;
	public Transform followUpTarget ;
	[HideInInspector] public float EnemyFireDelay;
	public Transform explosionEffect;

	/// <summary>
	/// Filled in Start by GameObject.Find on the names EnemylookAtTarget0 to 9. A missing name
	/// makes GetComponent throw there.
	/// </summary>
	private Transform[] _enemyLookAtObjects = new Transform[10];
	private int index = -1;
	private Transform thisTransform;
	private Vector3 velocity = Vector3.zero;
	private int TotalKills = 0;

	private void Start()
	{
		// The training level uses fixed values, so it does not need the VALUE_ settings to be
		// loaded. Health from either applies only to an enemy whose spawner set none.
		if(Application.loadedLevelName == GP8Strings.RESOURCE_LEVEL_NAME_FOR_TRAINING)
		{
			_enemySpawnRange = Constants.EnemySpawnRange;
			smoothTime = 0.2f;
			if(health == 0)
				health = 1;
			EnemyFireDelay = 8.0f;
		}
		else
		{
			// Parsing throws if the string is null or not numeric, which stops the rest of Start,
			// including the fire timer.
			_enemySpawnRange = int.Parse(Constants.VALUE_ENEMY_SPAWN_DISTANCE); 
			smoothTime = float.Parse(Constants.VALUE_ENEMY_SPEED);
			if(health == 0)
				health = int.Parse(Constants.VALUE_ENEMY_HEALTH);
			EnemyFireDelay = float.Parse(Constants.VALUE_FIRE_DELAY_ENEMIES);
		}
		
		SU_laserHelper.EnemyDestroyedListener += OnEnemyDestroyWithLaser;
		thisTransform = transform;	
		StartCoroutine("FireTimer");
		target = GameObject.Find("Spaceship").GetComponent<Transform>();


		if(Constants.POWER_UPS_HYPNOTIZER_SELECTED)
		{
			StartCoroutine("Hypnotize");
		}

		for(int i = 0; i < _enemyLookAtObjects.Length ; i ++)
		{
			_enemyLookAtObjects[i] = GameObject.Find("EnemylookAtTarget" + i).GetComponent<Transform>();
			
		}
		// Claims the first slot whose isBusy is false. If every slot is taken, followUpTarget
		// keeps its inspector value and index stays -1, so no slot is freed on destroy.
		for(int i = 0; i < _enemyLookAtObjects.Length ; i ++)
		{
			if(!_enemyLookAtObjects[i].GetComponent<EnemyLookAtScript>().isBusy)
			{
				followUpTarget = _enemyLookAtObjects[i].GetComponent<Transform>();
				_enemyLookAtObjects[i].GetComponent<EnemyLookAtScript>().isBusy = true;
				index = i;
				break;
			}
		}
	}

	private void LateUpdate()
	{
		if(target!=null)
		{
			// Each axis moves a fraction Time.deltaTime * smoothTime of the remaining gap. For
			// example, with smoothTime 0.2 at 60 frames a second, each frame closes about 0.33% of
			// the gap.
			Vector3 point = new Vector3(Mathf.Lerp(thisTransform.position.x, followUpTarget.position.x +xOffset,   Time.deltaTime* smoothTime), 
			                            Mathf.Lerp(thisTransform.position.y, followUpTarget.position.y +yOffset,   Time.deltaTime* smoothTime), 
			                            Mathf.Lerp(thisTransform.position.z, followUpTarget.position.z +zOffset,   Time.deltaTime* smoothTime));
			                            
			thisTransform.position = point;	

			thisTransform.LookAt(target);
		}
	}

	private void OnCollisionEnter(Collision coll)
	{
		if(coll.gameObject.tag == "spaceship")
		{
			if(HitBySpaceShipListener!=null)
				HitBySpaceShipListener();
		}
	}

	private void Fire()
	{
		if(target == null || Constants.POWER_UPS_HYPNOTIZER_SELECTED) 	
			return;
		
		foreach(Vector3 v in weaponMountPoints)
		{
			// Mount points are in the enemy's own axes: (1, 0, 2) means 1 unit to its right and 2
			// units forward.
			Vector3 mountPosition = transform.position + transform.right * v.x
				+ transform.up * v.y + transform.forward * v.z;

			Transform shot = Instantiate(laserShotPrefab, mountPosition, transform.rotation) as Transform;

			if(target != null)
			{
				shot.LookAt(target);
			}

			shot.GetComponent<SU_LaserShot>().firedBy = this.transform;
		}

		if(soundEffectFire != null)
		{
			audio.PlayOneShot(soundEffectFire);
		}
	}

	/// <summary>
	/// Fires at once, waits EnemyFireDelay seconds, then starts a fresh copy of itself instead of
	/// looping. The chain stops when this component is destroyed.
	/// </summary>
	IEnumerator  FireTimer()
	{
		Fire();
		yield return new WaitForSeconds(EnemyFireDelay);
		StartCoroutine("FireTimer");
	}

	IEnumerator Hypnotize()
	{
		// The flag is global, so when it is cleared every enemy starts firing again.
		yield return new WaitForSeconds(Constants.HypnotizerTime);
		Constants.POWER_UPS_HYPNOTIZER_SELECTED = false;
	}

	#region Destroyed Listeners

		private void OnEnemyDestroyWithLaser()
		{
		}

		#endregion

		#region  On Enemy Destroyed
	
		private void OnDestroy()
		{				
			// PlayerPrefs.GetInt returns 0 for a missing key, so the first destruction stores 1.
			TotalKills = PlayerPrefs.GetInt("TotalKills") + 1;
			PlayerPrefs.SetInt("TotalKills",TotalKills);
			SU_laserHelper.EnemyDestroyedListener -= OnEnemyDestroyWithLaser;
			
			// The slot object may already be destroyed, as when the scene unloads. That exception
			// is swallowed so the destroy event below still fires.
			try
			{
				if(index >= 0)
					_enemyLookAtObjects[index].GetComponent<EnemyLookAtScript>().isBusy = false;
			}
			catch(MissingReferenceException)
			{

			}

			if(OnEnemyDestroyListener != null) 
				OnEnemyDestroyListener();
		}

		#endregion
}
