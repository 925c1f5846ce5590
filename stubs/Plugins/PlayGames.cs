// Stand-in for the Google Play Games plug-in for Unity: activation, sign-in of a local player, score posts and the leaderboard screen.
using System;
using UnityEngine;

namespace GooglePlayGames {

	public class PlayGamesLocalUser {
		public bool authenticated { get; private set; }
		public string id { get { return "g04518273961"; } }
		public string userName { get { return "Local Player"; } }

		public void Authenticate (Action<bool> callback) {
			if (!authenticated) {
				// Sign-in only checks reachability and shows no prompt, and id and userName are
				// fixed, whereas the real plug-in signs in the player's Google account.
				authenticated = Application.internetReachability != NetworkReachability.NotReachable;
				Debug.Log(authenticated ? "Play Games: signed in as " + userName : "Play Games: sign-in failed, no connection");
			}
			if (callback != null) callback(authenticated);
		}
	}

	public class PlayGamesPlatform {
		public static bool DebugLogEnabled;
		static PlayGamesPlatform instance;
		readonly PlayGamesLocalUser user = new PlayGamesLocalUser();

		public static PlayGamesPlatform Instance {
			get {
				if (instance == null) instance = new PlayGamesPlatform();
				return instance;
			}
		}

		public static PlayGamesPlatform Activate () {
			Debug.Log("Play Games: activated");
			return Instance;
		}

		public PlayGamesLocalUser localUser { get { return user; } }

		public void ReportScore (long score, string leaderboardId, Action<bool> callback) {
			bool posted = user.authenticated;
			Debug.Log(posted ? "Play Games: score " + score + " posted to " + leaderboardId : "Play Games: score " + score + " not posted to " + leaderboardId + ", not signed in");
			if (callback != null) callback(posted);
		}

		public void ShowLeaderboardUI () {
			Debug.Log(user.authenticated ? "Play Games: leaderboards screen shown" : "Play Games: leaderboards screen needs sign-in");
		}
	}
}
