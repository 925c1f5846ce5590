using UnityEngine;
using GooglePlayGames;

/// <summary>
/// Static wrappers over Google Play Games for sign-in, the leaderboards screen and score posts.
/// </summary>
public class GP8UtilityLeaderboardsAndAchievements {

	/// <summary>
	/// Signs the local player in; scores posted before sign-in are not recorded.
	/// </summary>
	public static void AuthenticatePlayerForLeaderboardsAndAchievements()
	{
		PlayGamesPlatform.Instance.localUser.Authenticate(OnAuthenticated);
	}

	static void OnAuthenticated(bool success)
	{
		Debug.Log("Leaderboards sign-in: " + (success ? "succeeded" : "failed"));
	}

	/// <summary>
	/// Shows the default leaderboards screen.
	/// </summary>
	public static void ShowGameCenterDefaultScreen()
	{
		PlayGamesPlatform.Instance.ShowLeaderboardUI();
	}

	/// <summary>
	/// Posts the score to the leaderboard with this id.
	/// </summary>
	/// <param name="score">Score.</param>
	/// <param name="leaderboardId">Leaderboard id.</param>
	public static void PostDataToLeaderboards(int score, string leaderboardId)
	{
		PlayGamesPlatform.Instance.ReportScore(score, leaderboardId, OnScoreReported);
	}

	static void OnScoreReported(bool success)
	{
		Debug.Log("Leaderboard score post: " + (success ? "succeeded" : "failed"));
	}
}
