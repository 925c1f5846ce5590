using UnityEngine;

/// <summary>
/// Keeps the camera behind and above the target ship, looking the way the ship looks, and eases
/// into each new place so turns and thrust feel smooth.
/// </summary>
public class SU_CameraFollow : MonoBehaviour
{
	public Transform target;
	public float distance = 30.0f;
	public float height = 8.0f;
	// How fast the camera closes on its place and turn; higher values follow more tightly.
	public float followDamping = 6.0f;
	public float rotationDamping = 4.0f;

	void LateUpdate()
	{
		// Runs after the ship has moved this frame; nothing to follow once the ship is destroyed.
		if(target == null)
			return;

		Vector3 wantedPosition = target.position - target.forward * distance + target.up * height;
		transform.position = Vector3.Lerp(transform.position, wantedPosition, Time.deltaTime * followDamping);

		Quaternion wantedRotation = Quaternion.LookRotation(target.forward, target.up);
		transform.rotation = Quaternion.Slerp(transform.rotation, wantedRotation, Time.deltaTime * rotationDamping);
	}
}
