using UnityEngine;

public static class GameplayScene {
	public static void BuildGameplay () {
	}

	public static void BuildSurvivalMode () {
	}

	public static void BuildTraining () {
	}
}
