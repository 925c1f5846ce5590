/*
 * Drives the child named "light" from this object's particle emitter. Start sets its intensity to
 * 1 and lifts it five units along its own up axis, and after that intensity follows the particle
 * count, with 50 particles giving 1.
 */
using UnityEngine;

public class SU_LaserImpact : MonoBehaviour {
    
	//----- laser impact light -------//
	public Transform _cacheLight;
  // Use this for initialization
  void Start () {
		// Get our light object
		if(transform.Find("light") != null)
		{
			_cacheLight = transform.Find("light");
			_cacheLight.light.intensity = 1f;
			
			 _cacheLight.Translate(Vector3.up * 5, Space.Self);
		}
		else
		{
			Debug.LogWarning("Missing required child light. Impact light effect won't be visible");
		}
  }
  
  void Update () {
		if(_cacheLight !=null)
		{
			_cacheLight.light.intensity = transform.particleEmitter.particleCount / 50f;
		}
  }
}
