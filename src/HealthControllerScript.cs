/*
 * Keeps the player's health, starting from the shield upgrade value. Laser hits and enemy-ship
 * collisions both reach HitOnPlayerSpaceship, which lowers health by a fixed amount, updates the
 * EnergyBar and raises a static event with the new whole-number health.
 */
using UnityEngine;

public class HealthControllerScript : MonoBehaviour {
    public delegate void HealtValueAfterGetHitDelegate(int healthValue);
    public static event HealtValueAfterGetHitDelegate HealtValueAfterGetHitListener;

    private float _health;

    public GameObject _healthCircle;

    void OnEnable() {
        SU_laserHelper.HitOnPlayerSpaceshipListener += HitOnPlayerSpaceship;
        EnemiesScript.HitBySpaceShipListener += HitOnPlayerSpaceship;
    }

    void OnDisable() {
        SU_laserHelper.HitOnPlayerSpaceshipListener -= HitOnPlayerSpaceship;
        EnemiesScript.HitBySpaceShipListener -= HitOnPlayerSpaceship;
    }

    void Start () {
        _health = UpgradesValueHandler.ShieldValue;
        if (Constants.POWER_UPS_SHIELD_SELECTED) {
            // The power-up doubles the starting value once, for example 100 to 200. Clearing the
            // flag keeps the next Start from doubling again.
            _health *= 2;
            Constants.POWER_UPS_SHIELD_SELECTED = false;
        }
        print("Health " + _health);

        EnergyBar _energybar = _healthCircle.GetComponent<EnergyBar>();
        _energybar.animValueF = 0.7f;
        _energybar.ValueF = _health;
        _energybar.valueCurrent = (int) _health;
    }

    void Update () {

    }

    public int DecreaseHealth() {
        // Once health is zero or less, further hits leave it unchanged.
        if(0 < _health) {
            _health -= Constants.HealthDecreaseValue;
        }

        EnergyBar _energybar = _healthCircle.GetComponent<EnergyBar>();
        _energybar.animValueF = 0.3f;
        _energybar.ValueF = _health;
        _energybar.valueCurrent = (int) _health;
        // The cast truncates toward zero, so 42.7 is reported as 42.
        return (int)_health;
    }

    void HitOnPlayerSpaceship() {
        int healthValue = DecreaseHealth();
        if(HealtValueAfterGetHitListener != null) {
            HealtValueAfterGetHitListener(healthValue);
        }
    }
}
