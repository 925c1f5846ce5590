/*
 * Spawns the missile prefab at this object's pose whenever SU_Spaceship.ShotMissileListener fires,
 * while this component is enabled.
 */
using UnityEngine;

public class MissileLauncher : MonoBehaviour {

    public Rigidbody missile;
	void OnEnable()
    {
		SU_Spaceship.ShotMissileListener += InstantiateMissile;
	}

	void InstantiateMissile () {
		Instantiate(missile, transform.position, transform.rotation);
	}

	void OnDisable() {
		SU_Spaceship.ShotMissileListener -= InstantiateMissile;
	}
}
