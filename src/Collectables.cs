using UnityEngine;

/// <summary>
/// An armor pickup: it goes when the ship touches it or leaves it too far behind, and asks for the
/// next one to be spawned.
/// </summary>
public class Collectables : MonoBehaviour
{
	public delegate void RespawnCollectableDelegate();
	public static event RespawnCollectableDelegate RespawnCollectableListener;

	private GameObject _spaceShip;
	private bool _isGone = false;

	void Start()
	{
		_spaceShip = GameObject.Find("Spaceship");
	}

	void Update()
	{
		if(_spaceShip == null)
			return;

		if(Vector3.Distance(transform.position, _spaceShip.transform.position) > Constants.CollectableDestroyRange)
		{
			RemoveCollectable();
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if(IsSpaceship(other.gameObject))
		{
			RemoveCollectable();
		}
	}

	void OnCollisionEnter(Collision coll)
	{
		if(IsSpaceship(coll.gameObject))
		{
			RemoveCollectable();
		}
	}

	// The ship's rigidbody object and its mesh child carry different tags.
	bool IsSpaceship(GameObject go)
	{
		return go.tag == "spaceship" || go.tag == "SpaceshipMesh";
	}

	void RemoveCollectable()
	{
		// Touch and distance can both happen in one frame, and only one new pickup must follow.
		if(_isGone)
			return;

		_isGone = true;
		Destroy(gameObject);
		if(RespawnCollectableListener != null)
		{
			RespawnCollectableListener();
		}
	}
}
