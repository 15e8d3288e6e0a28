// Stand-in for Unity's Application, Time, Input, PlayerPrefs, Debug and Physics, with the members
// that the game's scripts call. PlayerPrefs are kept in a small file, PLAYERPREFS_FILE or
// PlayerPrefs.txt beside the build, so that they last from one run to the next.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

	public static class Application {
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel (int index) {
			Engine.Load (index);
		}

		public static void LoadLevel (string name) {
			Engine.Load (Engine.Find (name));
		}

		public static AsyncOperation LoadLevelAsync (int index) {
			return Engine.LoadAsync (index);
		}

		public static AsyncOperation LoadLevelAsync (string name) {
			return Engine.LoadAsync (Engine.Find (name));
		}

		public static void OpenURL (string url) {
			Debug.Log ("OpenURL " + url);
		}

		public static void Quit () {
			Debug.Log ("Quit");
			Engine.quit = true;
		}
	}

	/// <summary>
	/// A frame lasts 1/60 s, times timeScale.
	/// </summary>
	public static class Time {
		public static float timeScale = 1f;

		public static float deltaTime {
			get { return timeScale / 60f; }
		}
	}

	public enum KeyCode {
		None = 0,
		Escape = 27
	}

	public static class Input {
		public static bool GetKeyDown (KeyCode key) {
			return Engine.key == key;
		}
	}

	public static class PlayerPrefs {
		internal static Dictionary<string, int> values;

		static string path {
			get { return Environment.GetEnvironmentVariable ("PLAYERPREFS_FILE") ?? Path.Combine (AppContext.BaseDirectory, "PlayerPrefs.txt"); }
		}

		public static int GetInt (string key) {
			Read ();
			int value;
			return values.TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value) {
			Read ();
			values[key] = value;
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, int> pair in values)
				lines.Add (pair.Key + "=" + pair.Value);
			File.WriteAllLines (path, lines);
		}

		static void Read () {
			if (values != null)
				return;
			values = new Dictionary<string, int> ();
			if (!File.Exists (path))
				return;
			foreach (string line in File.ReadAllLines (path)) {
				int split = line.LastIndexOf ('=');
				values[line.Substring (0, split)] = int.Parse (line.Substring (split + 1));
			}
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Engine.log.Add (message.ToString ());
		}
	}

	public struct RaycastHit {
	}

	public static class Physics {
		/// <summary>
		/// True when the ray meets an active collider within maxDistance; a collider that holds the
		/// origin is not met.
		/// </summary>
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit ();
			Vector3 unit = direction * (1f / direction.magnitude);
			foreach (Collider collider in Engine.Active<Collider> ()) {
				Vector3 to = collider.transform.position - origin;
				float along = to.x * unit.x + to.y * unit.y + to.z * unit.z;
				float apart = (to - unit * along).magnitude;
				if (to.magnitude > collider.radius && along > 0f && apart <= collider.radius && along - (float)Math.Sqrt (collider.radius * collider.radius - apart * apart) <= maxDistance)
					return true;
			}
			return false;
		}
	}

	public class AsyncOperation {
		internal int scene;
		public float progress { get; internal set; }

		public bool isDone {
			get { return progress >= 1f; }
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}
}
