using UnityEngine;

/// <summary>
/// Finds the player's level from the XP thresholds and how full the bar should be. Thresholds must
/// rise with the index.
/// </summary>
public class ExperienceXP : MonoBehaviour {
	public int minXpOnUserLevel;
	public int maxXpOnUserLevel;
	public int[] LevelAccrodingXP = new int[15];

	void Start () {
	}

	void Update () {
	}

	public void ChangeLevelAccordingXP()

	{
		int xp = PlayerPrefsUtility.GetXPLevel ();
		int userLevel = PlayerPrefsUtility.GetUserLevel ();

		// Raises the level by at most one per call, even if XP has passed several thresholds. The
		// level stops two below the table's length, so the next threshold is always there.
		if (userLevel + 2 < LevelAccrodingXP.Length && (LevelAccrodingXP [userLevel + 1]) <= xp) {
			PlayerPrefsUtility.SetUserLevel (userLevel+1);
		}
	}

	public float ChangeXpAccordingWinning(){

		minXpOnUserLevel = LevelAccrodingXP [PlayerPrefsUtility.GetUserLevel ()];
		maxXpOnUserLevel = LevelAccrodingXP [PlayerPrefsUtility.GetUserLevel () + 1];
		Debug.Log ("minXpOnUserLevel: " + minXpOnUserLevel);
		Debug.Log ("maxXpOnUserLevel: " + maxXpOnUserLevel);
		Debug.Log ("TotalUserXP: " + PlayerPrefsUtility.GetXPLevel ());
		Debug.Log ("UserLevel: " + PlayerPrefsUtility.GetUserLevel ());
		float xpMaxFillAmount = maxXpOnUserLevel - minXpOnUserLevel;
		float xpFillAmount = PlayerPrefsUtility.GetXPLevel ()-minXpOnUserLevel;

		Debug.Log ("xpMaxFillAmount: " + xpMaxFillAmount);
		Debug.Log ("xpFillAmount: " + xpFillAmount);

		// Fraction of the way from this level's threshold to the next: thresholds 100 and 250 with
		// 175 XP give 75 / 150 = 0.5.
		float amountToBeFilled= (xpFillAmount/xpMaxFillAmount);
		Debug.Log ("amountToBeFilled: " + amountToBeFilled);


		return amountToBeFilled;
	}
}
