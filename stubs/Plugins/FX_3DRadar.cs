// Stand-in for the 3D radar HUD widget: the blip component a radar target carries.
using UnityEngine;

public class FX_3DRadar_RID : MonoBehaviour {
	public void DestroyThis () {
		Debug.Log("Radar: blip removed for " + name);
		Destroy(this);
	}
}
