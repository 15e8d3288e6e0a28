using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test plays the game from its start, through the play host's scenes and commands, with
/// PlayerPrefs in a file of its own.
/// </summary>
public abstract class Play : IDisposable {
	static Dictionary<FieldInfo, object> firstValues;
	protected string prefs = Path.GetTempFileName ();
	/// <summary>
	/// What the host printed for the first frame.
	/// </summary>
	protected string opening;

	protected Play () {
		Environment.SetEnvironmentVariable ("PLAYERPREFS_FILE", prefs);
		Restart ();
	}

	public void Dispose () {
		File.Delete (prefs);
	}

	/// <summary>
	/// The program starts again: the scripts' static fields hold their first values, as in a new
	/// process, and the first frame runs.
	/// </summary>
	protected void Restart () {
		if (firstValues == null) {
			firstValues = new Dictionary<FieldInfo, object> ();
			foreach (Type type in typeof(GameTimer).Assembly.GetTypes ())
				if (type.IsSubclassOf (typeof(MonoBehaviour)))
					foreach (FieldInfo field in type.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
						if (!field.IsLiteral)
							firstValues[field] = field.GetValue (null);
		}
		foreach (KeyValuePair<FieldInfo, object> first in firstValues)
			first.Key.SetValue (null, first.Value);
		Scenes.Start ();
		opening = Run ("frames 1");
	}

	protected static string Run (string command) {
		return Host.Run (command);
	}

	/// <summary>
	/// Taps the middle of what the last frame drew with that kind and style, such as Button 8.
	/// </summary>
	protected static string Tap (string kind, string style) {
		string[] words = Drawn (kind, style).Split (' ');
		string[] at = words[words.Length - 2].Split (',');
		string[] size = words[words.Length - 1].Split ('x');
		return Run ("tap " + (float.Parse (at[0]) + float.Parse (size[0]) / 2) + " " + (float.Parse (at[1]) + float.Parse (size[1]) / 2));
	}

	protected static string Drawn (string kind, string style) {
		return Engine.screen.Find (line => line.StartsWith (kind + " " + style + " "));
	}

	protected static bool Shows (string kind, string style) {
		return Drawn (kind, style) != null;
	}

	/// <summary>
	/// From the main menu to the level list of mode 1 (desert) or 2.
	/// </summary>
	protected static void ToLevelList (int mode) {
		Tap ("Button", "8");
		Tap ("Button", mode == 1 ? "5" : "6");
	}

	/// <summary>
	/// From the main menu into a race at that level, whose slot must be open, with its start panel
	/// showing.
	/// </summary>
	protected static void ToRace (int mode, int level) {
		ToLevelList (mode);
		Tap ("Button", (10 + level).ToString ());
		Run ("frames 4");
	}

	protected static void Go () {
		Tap ("Button", "8");
	}

	protected static Vector3 Where (string name) {
		return Engine.scene.Find (obj => obj.name == name).transform.position;
	}
}
