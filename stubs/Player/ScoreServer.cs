// Stand-in for the game's score server: the four HTTP calls the scripts make, answered from what it was sent, kept in
// ScoreServer.txt beside the PlayerPrefs file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using UnityEngine;

public class ScoreServer : IDisposable {
	readonly HttpListener listener = new HttpListener();
	readonly object gate = new object();
	readonly HashSet<string> registered = new HashSet<string>();
	readonly Dictionary<string, string> names = new Dictionary<string, string>();
	readonly Dictionary<string, List<string>> friends = new Dictionary<string, List<string>>();
	readonly Dictionary<string, long> scores = new Dictionary<string, long>();
	readonly string file = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(PlayerPrefs.path)), "ScoreServer.txt");

	/// <summary>The server's address, ending in "/": the value for Constants.FACEBOOK_BASE_URL.</summary>
	public string BaseUrl { get; private set; }

	ScoreServer (string baseUrl) {
		BaseUrl = baseUrl;
		Load();
		listener.Prefixes.Add(baseUrl);
		listener.Start();
		Task.Run(Serve);
	}

	/// <summary>Starts a server on 127.0.0.1 at a free port.</summary>
	public static ScoreServer Start () {
		for (int attempt = 1; ; attempt++) {
			try {
				return new ScoreServer("http://127.0.0.1:" + FreePort() + "/");
			} catch (HttpListenerException) {
				if (attempt == 5) throw;
			}
		}
	}

	static int FreePort () {
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		return port;
	}

	public void Dispose () {
		if (listener.IsListening) listener.Stop();
		listener.Close();
	}

	async Task Serve () {
		while (listener.IsListening) {
			HttpListenerContext context;
			try {
				context = await listener.GetContextAsync();
			} catch (Exception) {
				return;
			}
			try {
				Reply(context);
			} catch (HttpListenerException) {
			} catch (IOException) {
			}
		}
	}

	void Reply (HttpListenerContext context) {
		int status = 200;
		string body;
		try {
			Dictionary<string, string> query = Query(context.Request.Url.Query);
			lock (gate) body = Answer(context.Request.Url.AbsolutePath.TrimStart('/'), query);
		} catch (ArgumentException e) {
			status = 400;
			body = Json(new Dictionary<string, object> { { "error", e.Message } });
		}
		if (body == null) {
			status = 404;
			body = Json(new Dictionary<string, object> { { "error", "not found" } });
		}
		byte[] bytes = Encoding.UTF8.GetBytes(body);
		context.Response.StatusCode = status;
		context.Response.ContentType = "application/json";
		context.Response.ContentLength64 = bytes.Length;
		context.Response.OutputStream.Write(bytes, 0, bytes.Length);
		context.Response.Close();
	}

	static Dictionary<string, string> Query (string query) {
		Dictionary<string, string> values = new Dictionary<string, string>();
		foreach (string pair in query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries)) {
			int eq = pair.IndexOf('=');
			string key = WebUtility.UrlDecode(eq < 0 ? pair : pair.Substring(0, eq));
			values[key] = eq < 0 ? "" : WebUtility.UrlDecode(pair.Substring(eq + 1));
		}
		return values;
	}

	static string Param (Dictionary<string, string> query, string key) {
		string value;
		if (!query.TryGetValue(key, out value)) throw new ArgumentException("missing " + key);
		return value;
	}

	string Answer (string call, Dictionary<string, string> query) {
		switch (call) {
		case "postFBFriends": return PostFriends(query);
		case "postGameScore": return PostScore(query);
		case "getMyScore": return MyScore(Param(query, "player"));
		case "getFriendsGameScore": return FriendsScores(Param(query, "player"));
		default: return null;
		}
	}

	string PostFriends (Dictionary<string, string> query) {
		string player = Param(query, "player");
		string[] ids = List(Param(query, "friendsWith")), friendNames = List(Param(query, "friendsName"));
		bool exists = !registered.Add(player);
		names[player] = Param(query, "playerName");
		friends[player] = new List<string>(ids);
		for (int i = 0; i < ids.Length; i++)
			if (!registered.Contains(ids[i]) && i < friendNames.Length) names[ids[i]] = friendNames[i];
		Save();
		return Json(new Dictionary<string, object> { { "isExist", exists } });
	}

	static string[] List (string value) {
		return value.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
	}

	string PostScore (Dictionary<string, string> query) {
		string player = Param(query, "player");
		long score;
		if (!long.TryParse(Param(query, "score"), out score)) throw new ArgumentException("score is not a number");
		scores[player] = score;
		Save();
		return Json(new Dictionary<string, object> { { "player", player }, { "score", score } });
	}

	string MyScore (string player) {
		if (!names.ContainsKey(player) && !scores.ContainsKey(player)) return null;
		long score = Score(player);
		int rank = 1;
		foreach (long other in scores.Values) if (other > score) rank++;
		return Json(new Dictionary<string, object> { { "player", player }, { "score", score }, { "rank", rank }, { "playerName", Name(player) } });
	}

	string FriendsScores (string player) {
		List<string> list;
		if (!friends.TryGetValue(player, out list)) list = new List<string>();
		List<Dictionary<string, string>> entries = new List<Dictionary<string, string>>();
		foreach (string friend in list.OrderByDescending(Score))
			entries.Add(new Dictionary<string, string> { { "player", friend }, { "playerName", Name(friend) }, { "score", Score(friend).ToString() } });
		return Json(new Dictionary<string, object> { { "gameScore", entries } });
	}

	long Score (string player) {
		long score;
		return scores.TryGetValue(player, out score) ? score : 0;
	}

	string Name (string player) {
		string name;
		return names.TryGetValue(player, out name) ? name : "";
	}

	/// <summary>
	/// One "kind id value" line, tab-separated, for each registered player, name, friend list and
	/// score.
	/// </summary>
	void Load () {
		if (!File.Exists(file)) return;
		foreach (string line in File.ReadAllLines(file)) {
			string[] p = line.Split('\t', 3);
			if (p.Length != 3) continue;
			if (p[0] == "player") registered.Add(p[1]);
			else if (p[0] == "name") names[p[1]] = p[2];
			else if (p[0] == "friends") friends[p[1]] = new List<string>(List(p[2]));
			else if (p[0] == "score") scores[p[1]] = long.Parse(p[2]);
		}
	}

	void Save () {
		StringBuilder sb = new StringBuilder();
		foreach (string player in registered) sb.Append("player\t").Append(player).Append("\t\n");
		foreach (KeyValuePair<string, string> kv in names) sb.Append("name\t").Append(kv.Key).Append('\t').Append(kv.Value).Append('\n');
		foreach (KeyValuePair<string, List<string>> kv in friends) sb.Append("friends\t").Append(kv.Key).Append('\t').Append(string.Join(",", kv.Value)).Append('\n');
		foreach (KeyValuePair<string, long> kv in scores) sb.Append("score\t").Append(kv.Key).Append('\t').Append(kv.Value).Append('\n');
		File.WriteAllText(file, sb.ToString());
	}

	static string Json (Dictionary<string, object> value) { return JsonSerializer.Serialize(value); }
}
