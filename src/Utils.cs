using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Static helpers shared by the scenes: level data, prefab loading, connectivity and camera shake.
/// </summary>
public static class Utils
{
	/// <summary>
	/// Copies one objective's level values into the Constants VALUE_ fields, each read under its
	/// KEY_ name.
	/// </summary>
	public static void SetObjectiveData(int galaxy, int mission, int objective)
	{
		Dictionary<string, string> details = JsonHelperUtility.GetObjectiveDetails(galaxy, mission, objective);

		Constants.VALUE_TOTAL_NUMBER_OF_ENEMIES = details[Constants.KEY_TOTAL_NUMBER_OF_ENEMIES];
		Constants.VALUE_ENEMIES_AT_A_TIME = details[Constants.KEY_ENEMIES_AT_A_TIME];
		Constants.VALUE_FIRE_DELAY_ENEMIES = details[Constants.KEY_FIRE_DELAY_ENEMIES];
		Constants.VALUE_ENEMY_SPEED = details[Constants.KEY_ENEMY_SPEED];
		Constants.VALUE_ENEMY_SPAWN_DISTANCE = details[Constants.KEY_ENEMY_SPAWN_DISTANCE];
		Constants.VALUE_ENEMY_HEALTH = details[Constants.KEY_ENEMY_HEALTH];
		Constants.VALUE_OBJECTIVE_COINS = details[Constants.KEY_OBJECTIVE_COINS];
		Constants.VALUE_OBJECTIVE_EMERALD = details[Constants.KEY_OBJECTIVE_EMERALD];
		Constants.VALUE_OBJECTIVE_XP = details[Constants.KEY_OBJECTIVE_XP];
		Constants.VALUE_OBJECTIVE_RINGS = details[Constants.KEY_OBJECTIVE_RINGS];
		Constants.VALUE_OBJECTIVE_DIFFICULTY = details[Constants.KEY_OBJECTIVE_DIFFICULTY];
		Constants.VALUE_OBJECTIVE_DESCRIPTION = details[Constants.KEY_OBJECTIVE_DESCRIPTION];
		Constants.VALUE_OBJECTIVE_TYPE_OF_ENEMY = details[Constants.KEY_OBJECTIVE_TYPE_OF_ENEMY];
	}

	/// <summary>
	/// Loads a prefab from the resources folder of the given type; null if there is none by that
	/// name.
	/// </summary>
	public static Object GetPrefabFromResourcesOfType(PREFAB_TYPE type, string name)
	{
		string path = type == PREFAB_TYPE.COMMUNICATION ? Constants.PATH_PREFAB_COMMUNICATION : Constants.PATH_PREFAB_GAMEPLAY;
		return Resources.Load(path + name);
	}

	public static bool CheckForInternetConnectivity()
	{
		return Application.internetReachability != NetworkReachability.NotReachable;
	}

	/// <summary>
	/// Moves the main camera by a random offset of up to magnitude every frame for duration seconds
	/// of game time, then puts it back where it was.
	/// </summary>
	public static IEnumerator Shake(float duration, float magnitude)
	{
		Camera camera = Camera.main;
		if (camera == null)
		{
			yield break;
		}
		Transform cameraTransform = camera.transform;
		Vector3 originalPosition = cameraTransform.localPosition;
		float elapsed = 0.0f;
		while (elapsed < duration && cameraTransform != null)
		{
			cameraTransform.localPosition = originalPosition + Random.insideUnitSphere * magnitude;
			elapsed += Time.deltaTime;
			yield return null;
		}
		if (cameraTransform != null)
		{
			cameraTransform.localPosition = originalPosition;
		}
	}
}
