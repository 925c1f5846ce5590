/*
 * Spins the object each frame by planetRotation, read as Euler degrees per second.
 */
using UnityEngine;

public class SU_Planet : MonoBehaviour
{
    public Vector3 planetRotation;
    private Transform _cacheTransform;

    void Start()
    {
        // Until Start runs, the null check in Update skips rotation.
        _cacheTransform = transform;
    }
	
	// Update is called once per frame
	void Update ()
	{
        if (_cacheTransform != null)
            _cacheTransform.Rotate(planetRotation * Time.deltaTime);
	}
}
