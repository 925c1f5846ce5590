/*
 * On start, loads the details of objective (1, 0, 0) through JsonHelperUtility, copies its enemy
 * count into Constants.VALUE_TOTAL_NUMBER_OF_ENEMIES and prints it; GetValue always returns a new
 * empty dictionary.
 */
using SimpleJSON;
using System.Collections.Generic;
using UnityEngine;

public class ProgressionJson : MonoBehaviour
{
	private JSONNode data;

	private int galaxy;

	private int mission;

	private int objective;

	private void Start()
	{
		// The indexer below throws KeyNotFoundException if "total_no_of_enemies" is absent.
		Dictionary<string, string> objectiveDetails = JsonHelperUtility.GetObjectiveDetails(1, 0, 0);
		Constants.VALUE_TOTAL_NUMBER_OF_ENEMIES = objectiveDetails[Constants.KEY_TOTAL_NUMBER_OF_ENEMIES];
		print(Constants.VALUE_TOTAL_NUMBER_OF_ENEMIES);
	}

	private Dictionary<string, int> GetValue(int galaxy, int mission, int objective)
	{
		return new Dictionary<string, int>();
	}

	private void Update()
	{
	}
}
