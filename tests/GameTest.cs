using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the engine afresh with its own folder for the PlayerPrefs file, from the
/// project's folder, with the player's scenes, and captures what the game prints.
/// </summary>
public abstract class GameTest : IDisposable {
	protected readonly StringWriter log = new StringWriter();
	readonly TextWriter stdout = Console.Out;
	readonly string folder = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N"));

	protected GameTest () {
		string dir = AppContext.BaseDirectory;
		while (!File.Exists(Path.Combine(dir, "Assembly-CSharp.csproj"))) dir = Path.GetDirectoryName(dir);
		Environment.CurrentDirectory = dir;
		Directory.CreateDirectory(folder);
		Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", Path.Combine(folder, "PlayerPrefs.txt"));
		Game.Register();
		Host.Reset();
		Host.internetReachable = true;
		Time.timeScale = 1;
		Console.SetOut(log);
	}

	public virtual void Dispose () {
		Host.Reset();
		Console.SetOut(stdout);
		Directory.Delete(folder, true);
	}

	protected static void Load (string scene) {
		Application.LoadLevel(scene);
		Host.Frame();
	}

	protected static void Play (params string[] commands) {
		foreach (string c in commands) Commands.Run(c);
	}

	protected static void Select (int galaxy, int mission, int objective) {
		PlayerPrefsUtility.SetLastSelectedGalaxy(galaxy);
		PlayerPrefsUtility.SetMissionNumber(mission);
		PlayerPrefsUtility.SetObjectiveNumber(objective);
	}

	/// <summary>
	/// Comes back to the briefing with the objective won, as the mission's end does, and skips its
	/// closing lines.
	/// </summary>
	protected static void Win (int galaxy, int mission, int objective, float health = 0) {
		Select(galaxy, mission, objective);
		Utils.SetObjectiveData(galaxy, mission, objective);
		Constants.HEALTH_BAR_VALUE_F = health;
		Constants.VALUE_GAMEPLAY_STATUS = "gameplay_finish";
		Load("Communication");
		Play("wait 3.6", "click Skip", "wait 1.6");
	}

	/// <summary>
	/// What `show` prints for the object of that name, without "label NAME = " or "sprite NAME = ".
	/// </summary>
	protected static string Shown (string name) {
		foreach (string line in Commands.Show()) {
			int eq = line.IndexOf(" = ");
			if (eq > 0 && line.Substring(line.IndexOf(' ') + 1, eq - line.IndexOf(' ') - 1) == name) return line.Substring(eq + 3);
		}
		return null;
	}
}
