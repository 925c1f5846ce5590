/*
 * Declares an empty component; attached, it adds no behavior.
 */
using UnityEngine;

public class FlurryEventListener : MonoBehaviour {
}
