/*
 * Moves a missile along its forward axis through rigidbody velocity until a target is fetched 0.1
 * seconds after spawn. After that it pulls its position toward the target on each physics step. A
 * second coroutine destroys it after _life seconds. Hitting an enemy or an asteroid destroys the
 * missile and spawns an effect at the object it struck.
 */
using UnityEngine;
using System.Collections;

public class HomingMissile : MonoBehaviour {
	public Transform impactEffect;
	public Transform explosionEffect;
	public float _velocity = 100;
	public float _torque = 3;
	public int _power = 5;
	public float _life = 5;
	public float _followDampness = 0.3f;
	
	private Transform _target;
	private	Rigidbody _rigidbody;
	
	void Start () {
		_rigidbody = transform.rigidbody;
        // StartCoroutine by string looks the method up by name, so these strings must match the
        // method names.
        StartCoroutine("StartFollowingTarget");
        StartCoroutine("DestroyMissile");
	}
	
	void FixedUpdate() {
		if(_target == null || _rigidbody == null) {
			_rigidbody.velocity = transform.forward * _velocity;
			return;
		}
		
		// A lerp factor of 0.3 covers 30 percent of the remaining gap each fixed step. For
		// example, 100 units away becomes 70 after one step.
		transform.position = Vector3.Lerp(transform.position, _target.transform.position, _followDampness);
	}

	void OnCollisionEnter(Collision collision) {
        if (collision.gameObject.tag == "Enemy") {
            // Power is subtracted from the enemy's health to choose the outcome. Health 12 with
            // power 5 leaves 7, which only spawns the impact effect. Health 5 leaves 0, which
            // removes the enemy.
            int _enemyHealth = collision.gameObject.GetComponent<EnemiesScript>().health - _power;
            Destroy(gameObject);
            if (0 < _enemyHealth) {
                Instantiate(impactEffect, collision.gameObject.transform.position, collision.gameObject.transform.rotation);
            }
            else {
                collision.gameObject.GetComponent<FX_3DRadar_RID>().DestroyThis();
                Instantiate(explosionEffect, collision.gameObject.transform.position, collision.gameObject.transform.rotation);
                Destroy(collision.gameObject.transform.gameObject);
            }
        }
        else if (collision.gameObject.tag == "asteroids") {
            Instantiate(explosionEffect, collision.gameObject.transform.position, collision.gameObject.transform.rotation);
            Destroy(collision.gameObject.transform.gameObject);
            Destroy(gameObject);
        }
	}

    IEnumerator StartFollowingTarget() {
        yield return new WaitForSeconds(0.1f);
        // The target is taken only once. If it is null, the missile keeps flying straight.
        _target = SU_Spaceship.GetEnemyOnTarget();
    }

    IEnumerator DestroyMissile() {
        yield return new WaitForSeconds(_life);
        Destroy(gameObject);
    }
}
