/*
 * Thin int and float wrappers over PlayerPrefs; GetPreference first stores 0 for a missing key, so
 * it returns 0 and the key exists afterwards.
 */
using UnityEngine;

public class Prefrences_Helper : MonoBehaviour
{
	public static int GetPreference(string key)
	{
		if (!PlayerPrefs.HasKey(key))
		{
			Prefrences_Helper.SetPreference(key, 0);
		}
		return PlayerPrefs.GetInt(key);
	}

	public static void SetPreference(string key, int v)
	{
		PlayerPrefs.SetInt(key, v);
	}

	public static void SetPreference(string key, float v)
	{
		PlayerPrefs.SetFloat(key, v);
	}
}
