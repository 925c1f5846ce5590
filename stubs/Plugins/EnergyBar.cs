// Stand-in for the energy-bar HUD widget: keeps the values the game gives it.
using UnityEngine;

public class EnergyBar : MonoBehaviour {
	public float animValueF;
	public float ValueF;
	public int valueCurrent;
}
