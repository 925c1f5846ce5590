// Stand-in for the Facebook SDK for Unity: init, login, Graph API calls and feed posts, answered from a small local user.
using System.Collections;
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

namespace Facebook {

	public enum HttpMethod { GET, POST, DELETE }
}

public delegate void InitDelegate ();

public delegate void HideUnityDelegate (bool isUnityShown);

public delegate void FacebookDelegate (FBResult result);

public class FBResult {
	public FBResult (string text, string error) {
		Text = text;
		Error = error;
	}

	public string Text { get; private set; }
	public string Error { get; private set; }
}

public sealed class FB {
	const float loginDialogSeconds = 0.5f;
	static readonly string[] me = { "100004187365201", "Sam Carter" };
	static readonly string[][] friends = {
		new[] { "100002961538417", "Nadia Reyes" },
		new[] { "100006720415983", "Tom Becker" },
		new[] { "100001385972640", "Priya Shah" },
		new[] { "100008254170396", "Leo Novak" }
	};
	static bool loggedIn;
	static int posts;
	static FBDialogRunner runner;

	public static bool IsLoggedIn { get { return loggedIn; } }

	public static void Init (InitDelegate onInitComplete, HideUnityDelegate onHideUnity = null) {
		Debug.Log("FB.Init");
		// onInitComplete runs at once, inside Init, and onHideUnity is never called, whereas the
		// SDK calls it when its own views cover the game.
		if (onInitComplete != null) onInitComplete();
	}

	public static void Login (string scope, FacebookDelegate callback) {
		Debug.Log("FB.Login: " + scope);
		Runner().StartCoroutine(LoginDialog(scope, callback));
	}

	static IEnumerator LoginDialog (string scope, FacebookDelegate callback) {
		yield return new WaitForSeconds(loginDialogSeconds);
		if (Application.internetReachability == NetworkReachability.NotReachable) {
			Debug.Log("FB: login failed, no connection");
			if (callback != null) callback(new FBResult("", "network unavailable"));
			yield break;
		}
		loggedIn = true;
		Debug.Log("FB: logged in as " + me[1]);
		string text = JsonSerializer.Serialize(new Dictionary<string, string> { { "user_id", me[0] }, { "granted_scopes", scope } });
		if (callback != null) callback(new FBResult(text, null));
	}

	static FBDialogRunner Runner () {
		if (runner == null) {
			GameObject go = new GameObject("FB Dialog");
			runner = go.AddComponent<FBDialogRunner>();
			Object.DontDestroyOnLoad(go);
		}
		return runner;
	}

	public static void API (string query, Facebook.HttpMethod method, FacebookDelegate callback) {
		Debug.Log("FB.API: " + method + " " + query);
		FBResult result = Answer(query, method);
		if (result.Error != null) Debug.Log("FB.API error: " + result.Error);
		if (callback != null) callback(result);
	}

	static FBResult Answer (string query, Facebook.HttpMethod method) {
		if (!loggedIn) return new FBResult("", "not logged in");
		if (Application.internetReachability == NetworkReachability.NotReachable) return new FBResult("", "network unavailable");
		if (method != Facebook.HttpMethod.GET) return new FBResult("", "unsupported method " + method);
		if (query == "/me") return new FBResult(JsonSerializer.Serialize(User(me)), null);
		// Only GET requests for "/me" and "/me/friends" get an answer, built from the fixed user
		// and friend tables; any other query or method gets an error instead of a Graph API call.
		if (query == "/me/friends") return new FBResult(FriendsJson(), null);
		return new FBResult("", "unknown query " + query);
	}

	static Dictionary<string, string> User (string[] user) {
		return new Dictionary<string, string> { { "id", user[0] }, { "name", user[1] } };
	}

	static string FriendsJson () {
		List<Dictionary<string, string>> data = new List<Dictionary<string, string>>();
		foreach (string[] friend in friends) data.Add(User(friend));
		return JsonSerializer.Serialize(new Dictionary<string, object> { { "data", data } });
	}

	public static void Logout () {
		Debug.Log("FB.Logout");
		loggedIn = false;
	}

	public static void Feed (string toId, string link, string linkName, string linkCaption, string linkDescription, string picture,
			string mediaSource, string actionName, string actionLink, string reference, Dictionary<string, string[]> properties, FacebookDelegate callback) {
		if (!loggedIn) {
			Debug.Log("FB.Feed: not logged in");
			if (callback != null) callback(new FBResult("", "not logged in"));
			return;
		}
		// No feed dialog opens: the post succeeds at once and gets a made-up id.
		posts++;
		Debug.Log("FB.Feed: to '" + toId + "' link " + link + " name '" + linkName + "' caption '" + linkCaption
			+ "' description '" + linkDescription + "' picture " + picture);
		if (callback != null) callback(new FBResult(JsonSerializer.Serialize(new Dictionary<string, string> { { "id", me[0] + "_" + posts } }), null));
	}
}

class FBDialogRunner : MonoBehaviour {
}
