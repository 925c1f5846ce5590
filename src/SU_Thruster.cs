using UnityEngine;

/// <summary>
/// A thruster of the ship model: while it is on, it pushes the ship's rigidbody along its own
/// forward axis every physics step.
/// </summary>
public class SU_Thruster : MonoBehaviour
{
	public float thrusterForce;

	private bool _isOn = false;
	private Rigidbody _shipRigidbody;

	void Start()
	{
		thrusterForce = UpgradesValueHandler.ThrusterValue;
		// Only doubled here; the menus clear the thruster flag when the mission is left.
		if(Constants.POWER_UPS_THRUSTER_SELECTED)
		{
			thrusterForce *= 2;
		}
		_shipRigidbody = FindShipRigidbody();
	}

	void FixedUpdate()
	{
		if(_isOn && _shipRigidbody != null)
		{
			_shipRigidbody.AddForce(transform.forward * thrusterForce);
		}
	}

	public void StartThruster()
	{
		_isOn = true;
	}

	public void StopThruster()
	{
		_isOn = false;
	}

	/// <summary>
	/// The thruster sits inside the ship model, so the ship's rigidbody is the nearest one up its
	/// parents.
	/// </summary>
	Rigidbody FindShipRigidbody()
	{
		for(Transform t = transform; t != null; t = t.parent)
		{
			if(t.rigidbody != null)
				return t.rigidbody;
		}
		return null;
	}
}
