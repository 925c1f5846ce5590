// Stand-in for the Unity engine: Application, Time, Screen, Input, Debug, LayerMask, PlayerPrefs
// (a plain text file), Resources (files under Assets/Resources and registered prefabs), assets,
// AudioSource and WWW (a real HTTP GET).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine {

	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer }

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public enum KeyCode { None, Backspace, Tab, Return, Escape, Space, Menu, Home, UpArrow, DownArrow, LeftArrow, RightArrow, A, D, S, W }

	public static class Application {
		public static int targetFrameRate = -1;

		public static string loadedLevelName { get { return Host.levelName; } }
		/// <summary>
		/// platform is fixed at Android and isEditor at false on any machine, unlike Unity, which
		/// reports where it runs.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static bool isEditor { get { return false; } }
		public static bool isLoadingLevel { get { return Host.loading.Count > 0; } }

		public static NetworkReachability internetReachability {
			get { return Host.internetReachable ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; }
		}

		public static void LoadLevel (string name) { Host.LoadLevel(name); }
		public static AsyncOperation LoadLevelAsync (string name) { return Host.LoadLevelAsync(name, false); }
		public static AsyncOperation LoadLevelAdditiveAsync (string name) { return Host.LoadLevelAsync(name, true); }

		public static void Quit () {
			Debug.Log("Application.Quit");
			Host.quitRequested = true;
		}

		/// <summary>
		/// OpenURL only logs the address, whereas Unity hands it to the system to open.
		/// </summary>
		public static void OpenURL (string url) { Debug.Log("OpenURL: " + url); }
	}

	public static class Time {
		public static float timeScale = 1, deltaTime, fixedDeltaTime = 0.02f;

		public static float time { get { return (float)Host.time; } }
		public static int frameCount { get { return Host.frameCount; } }
		/// <summary>
		/// unscaledDeltaTime is fixed and realtimeSinceStartup counts frames, whereas Unity
		/// measures real time for both.
		/// </summary>
		public static float unscaledDeltaTime { get { return 1f / 60f; } }
		public static float realtimeSinceStartup { get { return Host.frameCount / 60f; } }
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Screen {
		public static int width = 1280, height = 720, sleepTimeout = SleepTimeout.SystemSetting;
		public static float dpi = 320;
	}

	public static class Input {
		public static bool GetKey (KeyCode key) { return Host.keys.Contains(key); }
		/// <summary>
		/// GetKeyDown is true in each frame a key is held, whereas Unity's is true only in the
		/// frame the key went down.
		/// </summary>
		public static bool GetKeyDown (KeyCode key) { return Host.keys.Contains(key); }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine(message == null ? "Null" : message.ToString()); }
		public static void Log (object message, Object context) { Log(message); }
		public static void LogWarning (object message) { Log("Warning: " + message); }
		public static void LogError (object message) { Log("Error: " + message); }

		public static void LogException (Exception e) {
			string[] lines = (e.StackTrace ?? "").Split('\n');
			Log(e.GetType().Name + ": " + e.Message + (lines.Length > 0 ? "\n" + lines[0].TrimEnd() : ""));
		}
	}

	public struct LayerMask {
		public int value;

		public static implicit operator int (LayerMask mask) { return mask.value; }
		public static implicit operator LayerMask (int value) { return new LayerMask { value = value }; }

		public static int NameToLayer (string name) {
			int layer;
			return Host.layers.TryGetValue(name, out layer) ? layer : -1;
		}
	}

	/// <summary>Kept in a plain text file, one "type key value" line each, at the path in
	/// UNITY_PLAYERPREFS (PlayerPrefs.txt in the working folder when unset).</summary>
	public static class PlayerPrefs {
		static Dictionary<string, object> values;
		static string loadedFrom;

		public static string path {
			get { return Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS") ?? "PlayerPrefs.txt"; }
		}

		static Dictionary<string, object> Values () {
			if (values != null && loadedFrom == path) return values;
			loadedFrom = path;
			values = new Dictionary<string, object>();
			if (!File.Exists(loadedFrom)) return values;
			foreach (string line in File.ReadAllLines(loadedFrom)) {
				string[] p = line.Split('\t');
				if (p.Length != 3) continue;
				string key = Unescape(p[1]), v = Unescape(p[2]);
				if (p[0] == "i") values[key] = int.Parse(v, CultureInfo.InvariantCulture);
				else if (p[0] == "f") values[key] = float.Parse(v, CultureInfo.InvariantCulture);
				else values[key] = v;
			}
			return values;
		}

		static void Set (string key, object value) {
			Values()[key] = value;
			// Every change is written to the file at once, whereas Unity keeps changes in memory
			// until Save or quitting.
			Save();
		}

		public static void Save () {
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, object> kv in Values()) {
				string type = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
				sb.Append(type).Append('\t').Append(Escape(kv.Key)).Append('\t')
					.Append(Escape(Convert.ToString(kv.Value, CultureInfo.InvariantCulture))).Append('\n');
			}
			File.WriteAllText(loadedFrom, sb.ToString());
		}

		static string Escape (string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n"); }

		static string Unescape (string s) {
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++) {
				if (s[i] == '\\' && i + 1 < s.Length) {
					char c = s[++i];
					sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c);
				} else {
					sb.Append(s[i]);
				}
			}
			return sb.ToString();
		}

		public static bool HasKey (string key) { return Values().ContainsKey(key); }
		public static void SetInt (string key, int value) { Set(key, value); }
		public static void SetFloat (string key, float value) { Set(key, value); }
		public static void SetString (string key, string value) { Set(key, value); }
		public static int GetInt (string key) { return GetInt(key, 0); }
		public static float GetFloat (string key) { return GetFloat(key, 0); }
		public static string GetString (string key) { return GetString(key, ""); }

		public static int GetInt (string key, int defaultValue) {
			object v;
			return Values().TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
		}

		public static float GetFloat (string key, float defaultValue) {
			object v;
			return Values().TryGetValue(key, out v) && v is float ? (float)v : defaultValue;
		}

		public static string GetString (string key, string defaultValue) {
			object v;
			return Values().TryGetValue(key, out v) && v is string ? (string)v : defaultValue;
		}

		public static void DeleteKey (string key) {
			Values().Remove(key);
			Save();
		}

		public static void DeleteAll () {
			Values().Clear();
			Save();
		}
	}

	public class TextAsset : Object {
		public string text { get; internal set; }
		public byte[] bytes { get { return Encoding.UTF8.GetBytes(text); } }
	}

	public class AudioClip : Object {
		public float length { get; internal set; }
	}

	public class Texture : Object {
		public int width, height;
	}

	public class Texture2D : Texture {
		public byte[] data = new byte[0];
		public Texture2D (int width, int height) { this.width = width; this.height = height; }
	}

	/// <summary>Files under Assets/Resources of the working folder, by path without extension, and
	/// the prefabs that the host registers.</summary>
	public static class Resources {
		public static Object Load (string path) { return Load(path, typeof(Object)); }

		public static T Load<T> (string path) where T : Object { return (T)Load(path, typeof(T)); }

		public static Object Load (string path, Type systemTypeInstance) {
			Object found = Host.Prefab(path);
			if (found == null) {
				string dir = Path.Combine(Environment.CurrentDirectory, "Assets", "Resources", Path.GetDirectoryName(path) ?? "");
				string file = Directory.Exists(dir) ? Array.Find(Directory.GetFiles(dir), f => Path.GetFileNameWithoutExtension(f) == Path.GetFileName(path)) : null;
				if (file != null) found = FromFile(file);
			}
			return found != null && systemTypeInstance.IsInstanceOfType(found) ? found : null;
		}

		static Object FromFile (string file) {
			string name = Path.GetFileNameWithoutExtension(file);
			switch (Path.GetExtension(file).ToLowerInvariant()) {
			case ".wav": case ".ogg": case ".mp3":
				return new AudioClip { name = name };
			case ".png": case ".jpg":
				return new Texture2D(0, 0) { name = name, data = File.ReadAllBytes(file) };
			default:
				return new TextAsset { name = name, text = File.ReadAllText(file) };
			}
		}
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public bool loop, mute, playOnAwake = true;
		public float volume = 1;
		[NonSerialized] bool playing;

		public bool isPlaying { get { return playing; } }
		/// <summary>
		/// Nothing is heard, isPlaying stays true until Stop or Pause even after the clip would
		/// end, and PlayOneShot does nothing.
		/// </summary>
		public void Play () { playing = clip != null; }
		public void Stop () { playing = false; }
		public void Pause () { playing = false; }
		public void PlayOneShot (AudioClip clip) {}
		public void PlayOneShot (AudioClip clip, float volumeScale) {}
	}

	/// <summary>A real HTTP GET of its URL; yielding it waits until the answer is in.</summary>
	public class WWW : IDisposable {
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly Task<byte[]> request;
		byte[] body;
		string failure;

		public WWW (string url) {
			this.url = url;
			request = client.GetByteArrayAsync(url);
		}

		public string url { get; private set; }
		public bool isDone { get { return request.IsCompleted; } }
		/// <summary>
		/// error and bytes wait for the answer and block the caller, whereas Unity's WWW never
		/// blocks.
		/// </summary>
		public string error { get { Wait(); return failure; } }
		public byte[] bytes { get { Wait(); return body ?? new byte[0]; } }
		public string text { get { return Encoding.UTF8.GetString(bytes); } }
		public Texture2D texture { get { return new Texture2D(0, 0) { data = bytes }; } }

		internal void Wait () {
			if (body != null || failure != null) return;
			try {
				body = request.GetAwaiter().GetResult();
			} catch (Exception e) {
				failure = e.InnerException != null ? e.InnerException.Message : e.Message;
			}
		}

		public static string EscapeURL (string s) { return WebUtility.UrlEncode(s); }

		public void Dispose () {}
	}
}
