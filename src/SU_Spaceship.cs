using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The player's ship: fires lasers and missiles from the HUD buttons, runs the thrusters while the
/// acceleration button is held and turns by the drags on the joystick area.
/// </summary>
public class SU_Spaceship : MonoBehaviour
{
	#region Events
	public delegate void ShotMissileDelegate();
	/// <summary>
	/// Static, so every missile launcher on the ship hears the same shot.
	/// </summary>
	public static event ShotMissileDelegate ShotMissileListener;
	#endregion

	// Set by SpaceShipInfoSet for the ship model in use.
	public static SU_Thruster[] thrusters;
	public static Transform laserShotPrefab;

	public Vector3[] weaponMountPoints;
	// Seconds between two volleys while the fire button is held.
	public float fireRate = 0.15f;
	// Turn speed in radians per second when a drag reaches the drag speed limit.
	public float maxTurnSpeed = 1.5f;

	public GameObject FireButton;
	public GameObject MissileButton;
	public GameObject AccelerationButton;
	public GameObject JoystickArea;
	public GameObject AmmoBar;

	public Vector3 totalMove;
	public bool tweakedLastFrame;

	private static List<GameObject> _visibleEnemies = new List<GameObject>();
	private static Transform _spaceshipTransform;

	private Rigidbody _rigidbody;
	private int _ammoLeft;
	private int _missilesFired = 0;
	private bool _isFiring = false;
	private float _nextFireTime = 0;
	private bool _autoAcceleration = false;

	void OnEnable()
	{
		_spaceshipTransform = transform;
		EnemyRenedererVisibiltyScript.OnEnemyBecameVisibleListener += OnEnemyBecameVisible;
		EnemyRenedererVisibiltyScript.OnEnemyBecameInvisibleListener += OnEnemyBecameInvisible;
	}

	void OnDisable()
	{
		EnemyRenedererVisibiltyScript.OnEnemyBecameVisibleListener -= OnEnemyBecameVisible;
		EnemyRenedererVisibiltyScript.OnEnemyBecameInvisibleListener -= OnEnemyBecameInvisible;
		_visibleEnemies.Clear();
	}

	void Start()
	{
		_rigidbody = rigidbody;

		_ammoLeft = UpgradesValueHandler.AmmoValue;
		// The ammo power-up doubles the supply once, and the flag is cleared so the next mission
		// starts without it.
		if(Constants.POWER_UPS_AMMO_SELECTED)
		{
			_ammoLeft *= 2;
			Constants.POWER_UPS_AMMO_SELECTED = false;
		}
		UpdateAmmoBar(0.7f);

		UIEventListener.Get(FireButton).onPress += OnFirePressed;
		UIEventListener.Get(MissileButton).onClick += OnMissileClicked;
		UIEventListener.Get(AccelerationButton).onPress += OnAccelerationPressed;
		UIEventListener.Get(JoystickArea).onDrag += OnJoystickDrag;
	}

	void Update()
	{
		if(_isFiring && Time.time >= _nextFireTime)
		{
			_nextFireTime = Time.time + fireRate;
			Fire();
		}
	}

	void FixedUpdate()
	{
		Steer();
		// The drags keep adding up while the finger moves; a step without one lets go of the stick.
		if(!tweakedLastFrame)
		{
			totalMove = Vector3.zero;
		}
		tweakedLastFrame = false;
	}

	#region Steering

	void Steer()
	{
		// Dragging right turns the ship right and dragging up lifts its nose.
		float yaw = TurnSpeed(totalMove.x * Constants.JoystickHorizontalMultiplier);
		float pitch = TurnSpeed(-totalMove.y * Constants.JoystickVerticalMiltiplier);
		_rigidbody.angularVelocity = transform.up * yaw + transform.right * pitch;
	}

	float TurnSpeed(float move)
	{
		float limit = Constants.JoystickDragSpeedLimit;
		return Mathf.Clamp(move * Constants.JoystickSenstivity, -limit, limit) / limit * maxTurnSpeed;
	}

	void OnJoystickDrag(GameObject go, Vector2 delta)
	{
		totalMove += new Vector3(delta.x, delta.y, 0);
		tweakedLastFrame = true;
	}

	#endregion

	#region Lasers

	void OnFirePressed(GameObject go, bool isPressed)
	{
		_isFiring = isPressed;
	}

	void Fire()
	{
		if(_ammoLeft <= 0)
		{
			PlayerPrefs.SetInt(Constants.KEY_AMMONATION_AVAILABLE, 0);
			_isFiring = false;
			return;
		}

		Transform target = null;
		if(PlayerPrefsUtility.GetAutoTargetOptionOnOff() == 1)
		{
			target = GetEnemyOnTarget();
		}

		foreach(Vector3 v in weaponMountPoints)
		{
			// Mount point offsets are in the ship's local axes, so the guns turn with the ship.
			Vector3 mountPosition = transform.position + transform.right * v.x
				+ transform.up * v.y + transform.forward * v.z;

			Transform shot = Instantiate(laserShotPrefab, mountPosition, transform.rotation) as Transform;

			if(target != null)
			{
				shot.LookAt(target);
			}

			shot.GetComponent<SU_LaserShot>().firedBy = this.transform;
			UseAmmo();
		}

		StartCoroutine(Utils.Shake(Constants.CameraShakeDurationOnFire, Constants.CameraShakeMagnitudeOnFire));
	}

	void UseAmmo()
	{
		_ammoLeft -= Constants.AmmonationSubCountLaser;
		if(_ammoLeft <= 0)
		{
			_ammoLeft = 0;
			PlayerPrefs.SetInt(Constants.KEY_AMMONATION_AVAILABLE, 0);
		}
		UpdateAmmoBar(0.3f);
	}

	void UpdateAmmoBar(float animValue)
	{
		if(AmmoBar == null)
			return;

		EnergyBar _energybar = AmmoBar.GetComponent<EnergyBar>();
		_energybar.animValueF = animValue;
		_energybar.ValueF = _ammoLeft;
		_energybar.valueCurrent = _ammoLeft;
	}

	#endregion

	#region Missiles

	void OnMissileClicked(GameObject go)
	{
		if(_missilesFired >= Constants.MissileCount)
			return;

		_missilesFired++;
		if(ShotMissileListener != null)
			ShotMissileListener();
	}

	#endregion

	#region Thrusters

	void OnAccelerationPressed(GameObject go, bool isPressed)
	{
		// Once auto acceleration is on, letting go of the button leaves the thrusters running.
		if(isPressed || !_autoAcceleration)
		{
			SetThrusters(isPressed);
		}
	}

	public void TurnOnAutoAcceleration()
	{
		_autoAcceleration = true;
		SetThrusters(true);
	}

	void SetThrusters(bool isOn)
	{
		if(thrusters == null)
			return;

		foreach(SU_Thruster thruster in thrusters)
		{
			if(thruster == null)
				continue;

			if(isOn)
				thruster.StartThruster();
			else
				thruster.StopThruster();
		}
	}

	#endregion

	#region Targeting

	/// <summary>
	/// The nearest enemy in front of the ship among those the camera sees, or null when there is
	/// none or the ship is gone.
	/// </summary>
	public static Transform GetEnemyOnTarget()
	{
		if(_spaceshipTransform == null)
			return null;

		Transform nearest = null;
		float nearestDistance = Mathf.Infinity;
		foreach(GameObject enemy in _visibleEnemies)
		{
			// A destroyed enemy stays listed until the list is next rebuilt, and reads as null.
			if(enemy == null)
				continue;

			Vector3 toEnemy = enemy.transform.position - _spaceshipTransform.position;
			if(Vector3.Dot(_spaceshipTransform.forward, toEnemy) <= 0 || toEnemy.magnitude >= nearestDistance)
				continue;

			nearest = enemy.transform;
			nearestDistance = toEnemy.magnitude;
		}
		return nearest;
	}

	void OnEnemyBecameVisible(GameObject go)
	{
		_visibleEnemies.RemoveAll(enemy => enemy == null);
		if(!_visibleEnemies.Contains(go))
		{
			_visibleEnemies.Add(go);
		}
	}

	void OnEnemyBecameInvisible(GameObject go)
	{
		_visibleEnemies.Remove(go);
		_visibleEnemies.RemoveAll(enemy => enemy == null);
	}

	#endregion
}
