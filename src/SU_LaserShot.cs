using UnityEngine;

/// <summary>
/// A laser shot that flies straight ahead, reports the first thing it hits other than the ship
/// that fired it, and destroys itself on a hit or once it has flown its range.
/// </summary>
public class SU_LaserShot : MonoBehaviour
{
	public delegate void LaserFiredDelegate(RaycastHit hit, Quaternion rotation, string tagname);
	/// <summary>
	/// Static, so one helper hears the hits of every shot, whoever fired it.
	/// </summary>
	public static event LaserFiredDelegate LaserFiredListener;

	public Transform firedBy;
	public float velocity = 1000.0f;
	public float range = 2500.0f;

	private float _distanceFlown = 0;

	void Update()
	{
		float step = velocity * Time.deltaTime;

		// The whole path of this frame is tested, so a fast shot can't pass through a thin target.
		RaycastHit hit;
		if(Physics.Raycast(transform.position, transform.forward, out hit, step) && hit.transform != firedBy)
		{
			Hit(hit);
			return;
		}

		transform.position += transform.forward * step;
		_distanceFlown += step;
		if(_distanceFlown >= range)
		{
			Destroy(gameObject);
		}
	}

	void Hit(RaycastHit hit)
	{
		// The collider's own tag is reported, so the player's ship reads as its mesh child.
		if(LaserFiredListener != null)
		{
			LaserFiredListener(hit, transform.rotation, hit.collider.tag);
		}
		Destroy(gameObject);
	}
}
