// Stand-in for Unity's audio and Resources: no sound is made; each clip that would play is logged by
// name, unless AudioListener.pause is set. Resources.Load reads the clips that ship in
// src/Resources, which the build copies beside itself, and takes each one's length from its header.
using System;
using System.IO;

namespace UnityEngine {

	public class AudioClip : Object {
		public float length;
	}

	public class AudioSource : Component {
		public AudioClip clip;
		float until;

		/// <summary>
		/// True from Play until the clip's length has passed in scaled time.
		/// </summary>
		public bool isPlaying {
			get { return Engine.time < until; }
		}

		/// <summary>
		/// The clip plays on a source of its own, which no destroy of the caller's cuts off.
		/// </summary>
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) {
			new AudioSource ().PlayOneShot (clip);
		}

		public void Play () {
			until = Engine.time + clip.length;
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
		/// An AudioClip named after Resources/path.wav where that file ships, else null; its length is
		/// the PCM data after the 44-byte header over the header's bytes per second.
		/// </summary>
		public static Object Load (string path, Type systemTypeInstance) {
			string file = Path.Combine (AppContext.BaseDirectory, "Resources", path + ".wav");
			if (systemTypeInstance != typeof(AudioClip) || !File.Exists (file))
				return null;
			byte[] wav = File.ReadAllBytes (file);
			AudioClip clip = new AudioClip ();
			clip.name = Path.GetFileName (path);
			clip.length = (wav.Length - 44) / (float)BitConverter.ToInt32 (wav, 28);
			return clip;
		}
	}
}
