// Stand-in for Unity's audio and Resources: no sound is made; each clip that would play is logged by
// name, unless AudioListener.pause is set. Resources.Load reads the clips that ship in
// src/Resources, which the build copies beside itself.
using System;
using System.IO;

namespace UnityEngine {

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		public AudioClip clip;

		public void Play () {
			PlayOneShot (clip);
		}

		public void PlayOneShot (AudioClip clip) {
			if (!AudioListener.pause)
				Debug.Log ("Sound " + clip.name);
		}
	}

	public static class AudioListener {
		public static bool pause;
	}

	public static class Resources {
		/// <summary>
		/// An AudioClip named after Resources/path.wav where that file ships, else null.
		/// </summary>
		public static Object Load (string path, Type systemTypeInstance) {
			if (systemTypeInstance != typeof(AudioClip) || !File.Exists (Path.Combine (AppContext.BaseDirectory, "Resources", path + ".wav")))
				return null;
			AudioClip clip = new AudioClip ();
			clip.name = Path.GetFileName (path);
			return clip;
		}
	}
}
