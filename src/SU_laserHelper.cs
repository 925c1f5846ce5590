/*
 * Turns laser hits reported by SU_LaserShot into effects chosen by the hit object's tag. A ship
 * hit first raises HitOnPlayerSpaceshipListener, then either shakes the camera or, when the cached
 * health is at or below zero, explodes the ship, raises PlayerDeadShowResultListener and destroys
 * it. An enemy hit lowers its health and destroys it at zero, and any other tag is blown up at
 * once. Health arrives only through HealthControllerScript's event, so PlayerHit sees whatever
 * value was last reported.
 */
using UnityEngine;

public class SU_laserHelper : MonoBehaviour
{



    public delegate void HitOnPlayerSpaceshipDelegate();
    public static event HitOnPlayerSpaceshipDelegate HitOnPlayerSpaceshipListener;

    public delegate void PlayerDeadShowResult();
    public static event PlayerDeadShowResult PlayerDeadShowResultListener;

    public delegate void EnemyDestroyedDelegate();
    public static event EnemyDestroyedDelegate EnemyDestroyedListener;

    public GameObject explosionEffect;

    /// <summary>
    /// Changed only by GetPlayerHealth, and read by PlayerHit to choose between a shake and
    /// destroying the ship.
    /// </summary>
    private int _playerHealth = 100;

    void  OnEnable ()
    {
        // Paired with the removals in OnDisable, so a disabled helper reacts to no shots.
        SU_LaserShot.LaserFiredListener += LaserShotFired;
        HealthControllerScript.HealtValueAfterGetHitListener += GetPlayerHealth;
    }

    void Start ()
    {
        Debug.Log ("Laser Helper Start");
    }


    void LaserShotFired (RaycastHit _hit, Quaternion _rotation, string _tagname)
    {
        Debug.Log ("Laser Shot Fired");
        // Any tag besides the two cases, including an untagged object, takes the neutral path and
        // is destroyed.
        switch (_tagname) {
        case "SpaceshipMesh":
            if (HitOnPlayerSpaceshipListener != null) {
                HitOnPlayerSpaceshipListener ();
            }
            // Runs after the listener, so a subscriber that updates health synchronously is
            // already reflected in the check below.
            PlayerHit (_hit, _rotation);
            break;
        case "Enemy":
            EnemyHit (_hit, _rotation);
            break;
        default:
            NeutralHit (_hit, _rotation);
            break;
        }
    }

    /// <summary>
    /// PLayer hit.
    /// </summary>
    void PlayerHit (RaycastHit _hit, Quaternion _rotation)
    {
        // For example, if the last reported health was 0, this hit destroys the ship, while 20
        // only shakes the camera.
        if (_playerHealth <= 0) {

            StartCoroutine (Utils.Shake (Constants.CameraShakeDurationOnDestroy, Constants.CameraShakeMagnitudeOnDestroy));

            //Instantiate the explosion at the ship`s position, then destroy the PlayerSpaceShip
            Instantiate (explosionEffect, _hit.transform.position, _rotation);

            if (PlayerDeadShowResultListener != null) {
                PlayerDeadShowResultListener ();
            }
            Destroy (_hit.transform.gameObject);

        } else {
            StartCoroutine (Utils.Shake (Constants.CameraShakeDurationOnHit, Constants.CameraShakeMagnitudeOnHit));
        }
    }

    /// <summary>
    /// Enemy hit.
    /// </summary>
    void EnemyHit (RaycastHit _hit, Quaternion _rotation)
    {
        EnemiesScript es = _hit.collider.gameObject.GetComponent<EnemiesScript> ();
        // One point per hit, so an enemy with health 3 dies on the third hit; until then it
        // returns with no effect.
        es.health--;
        if (es.health > 0)
            return;
        if (EnemyDestroyedListener != null) {
            EnemyDestroyedListener ();
        }
        // Takes the radar entry away before the enemy's GameObject is destroyed.
        _hit.collider.gameObject.GetComponent<FX_3DRadar_RID> ().DestroyThis ();

        Instantiate (explosionEffect, _hit.transform.position, _rotation);
        Destroy (_hit.transform.gameObject);
    }

    /// <summary>
    /// Neutralies the hit.
    /// </summary>
    void NeutralHit (RaycastHit _hit, Quaternion _rotation)
    {
        Instantiate (explosionEffect, _hit.transform.position, _rotation);
        Destroy (_hit.transform.gameObject);

    }

    void Update ()
    {

    }

    void GetPlayerHealth (int curr_health)
    {
        _playerHealth = curr_health;
    }

    void OnDisable ()
    {
        SU_LaserShot.LaserFiredListener -= LaserShotFired;
        HealthControllerScript.HealtValueAfterGetHitListener -= GetPlayerHealth;
    }

    void OnDestroy ()
    {
        // Repeats the OnDisable removals; removing a handler that is not subscribed leaves a C#
        // event unchanged.
        SU_LaserShot.LaserFiredListener -= LaserShotFired;
        HealthControllerScript.HealtValueAfterGetHitListener -= GetPlayerHealth;

    }
}
