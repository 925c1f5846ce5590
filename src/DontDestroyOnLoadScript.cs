using UnityEngine;

/// <summary>
/// Keeps the GameObject this is on alive across scene loads.
/// </summary>
public class DontDestroyOnLoadScript : MonoBehaviour
{
    // Use this for initialization
    private void Start()
    {
        // Runs in Start rather than Awake, so it only takes effect after the first frame in which
        // this object is active.
        DontDestroyOnLoad(this.gameObject);
    }

    // Update is called once per frame
	private void Update()
    {	
	}
}
