using UnityEngine;

/// <summary>
/// Scrolls a mesh's texture horizontally by shifting its UVs.
/// </summary>
public class FrictionController : MonoBehaviour {
	
	Mesh mesh;	
	
	public float scrollSpeed = 0.1f;	// Speed of the uv swap
	
	// Use this for initialization
	void Start () {
		// MeshFilter.mesh gives this object its own mesh instance, so shared copies of the asset
		// are not scrolled.
		mesh = transform.GetComponent<MeshFilter> ().mesh;
	}
	
	// Update is called once per frame
	void Update () {
		SwapUVs(); 	// Call SwapUVs every frame
	}
	
	void SwapUVs() {
		Vector2[] uvs = mesh.uv;		// Get the uv's of the mesh...
		
		for (int i = 0; i < uvs.Length; i++) {
			// Offset is per second; with scrollSpeed 0.1 the texture moves one full width every 10
			// seconds, and a zero timeScale stops it.
			uvs[i] += new Vector2(scrollSpeed * Time.deltaTime, 0);	// ...Add a little velocity to the x values...
		}
		mesh.uv = uvs;					// ...And finally, return the new-and-improved uv's to their rightful owner.
	}
	
}
