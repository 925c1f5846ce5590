/*
 * Relays an enemy renderer's visibility changes through two static events that carry its
 * GameObject. When any instance is destroyed, it finds every object tagged Enemy and re-raises the
 * visible or invisible event from that object's current renderer state. Listeners thereby get a
 * fresh call for each remaining enemy.
 */
using UnityEngine;

public class EnemyRenedererVisibiltyScript : MonoBehaviour {
	
	public delegate void OnEnemyBecameVisibleDelegate (GameObject go);
	public static event OnEnemyBecameVisibleDelegate OnEnemyBecameVisibleListener;
	
	public delegate void OnEnemyBecameInvisibleDelegate (GameObject go);
	public static event OnEnemyBecameInvisibleDelegate OnEnemyBecameInvisibleListener;
	// Use this for initialization
	void Start () {
	}
	
	void Update () {
	
	}
	
	void OnBecameVisible()
	{
		if(OnEnemyBecameVisibleListener != null)
		{
			OnEnemyBecameVisibleListener(this.gameObject);
		}
	}
	
	void OnBecameInvisible()
	{
		if(OnEnemyBecameInvisibleListener != null)
		{
			OnEnemyBecameInvisibleListener(this.gameObject);
		}
	}

	void OnDestroy()
	{
		GameObject[] enemies=GameObject.FindGameObjectsWithTag("Enemy");
		foreach(GameObject enemy in enemies)
		{
			if(enemy.renderer.isVisible)
				enemy.GetComponent<EnemyRenedererVisibiltyScript>().OnBecameVisible();
			else
				enemy.GetComponent<EnemyRenedererVisibiltyScript>().OnBecameInvisible();
		}
	}
}
