using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The start, in Unity's place: starts the game and takes a player's taps and keys as typed
/// commands, one a line; after each it prints what the game logged and the last frame's screen.
/// </summary>
public static class Host {
	const string Usage = "commands: tap X Y | key escape | frames N | send NAME [N] | drive X Y Z | quit";

	static void Main () {
		Scenes.Start ();
		Console.Write (Run ("frames 1"));
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null && line.Trim () != "quit")
			Console.Write (Run (line));
	}

	/// <summary>
	/// Runs one command. Tap, key and send run the frame that takes them and one more, so that the
	/// screen shows what they did; drive runs one frame.
	/// </summary>
	public static string Run (string line) {
		string[] words = line.Trim ().Split (' ', StringSplitOptions.RemoveEmptyEntries);
		float x = 0, y = 0, z = 0;
		int n = 0;
		KeyCode key;
		if (words.Length == 3 && words[0] == "tap" && float.TryParse (words[1], out x) && float.TryParse (words[2], out y)) {
			Engine.click = new Vector3 (x, y, 0);
			Frames (2);
		} else if (words.Length == 2 && words[0] == "key" && Enum.TryParse (words[1], true, out key)) {
			Engine.key = key;
			Frames (2);
		} else if (words.Length == 2 && words[0] == "frames" && int.TryParse (words[1], out n) && n > 0) {
			Frames (n);
		} else if (words.Length >= 2 && words.Length <= 3 && words[0] == "send" && (words.Length == 2 || int.TryParse (words[2], out n))) {
			if (Engine.SendMessage (words[1], words.Length == 3 ? new object[] { n } : new object[0]) == 0)
				Debug.Log ("No behaviour has " + words[1]);
			Frames (2);
		} else if (words.Length == 4 && words[0] == "drive" && float.TryParse (words[1], out x) && float.TryParse (words[2], out y) && float.TryParse (words[3], out z)) {
			GameObject player = GameObject.FindWithTag ("Player");
			if (player == null)
				return "no car to drive in " + Application.loadedLevelName + "\n";
			player.transform.position = new Vector3 (x, y, z);
			Frames (1);
		} else {
			return Usage + "\n";
		}
		return Report ();
	}

	/// <summary>
	/// A scene that loads at the end of the last frame gets one more, so that its screen shows.
	/// </summary>
	static void Frames (int count) {
		for (int i = 0; i < count && !Engine.quit; i++)
			Engine.Frame ();
		if (Engine.screen.Count == 0 && !Engine.quit)
			Engine.Frame ();
	}

	/// <summary>
	/// The log since the last report, a run of the same line told once with its count, then the
	/// scene's name and its screen.
	/// </summary>
	static string Report () {
		List<string> lines = new List<string> ();
		for (int i = 0; i < Engine.log.Count; i++) {
			int same = 1;
			while (i + 1 < Engine.log.Count && Engine.log[i + 1] == Engine.log[i]) {
				same++;
				i++;
			}
			lines.Add (same > 1 ? Engine.log[i] + " (x" + same + ")" : Engine.log[i]);
		}
		Engine.log.Clear ();
		lines.Add ("== " + Application.loadedLevelName + " ==");
		foreach (string drawn in Engine.screen)
			lines.Add ("  " + drawn);
		return string.Join ("\n", lines) + "\n";
	}
}
