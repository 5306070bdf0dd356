// Stand-in for Unity's services (UnityEngine): time, input, screen, saved settings, levels and
// coroutine waits, and the sound, particle and renderer components. Sound, rendering and the
// browser are not rebuilt: where they would act, a line is logged. Plain code, not Unity's.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public static class Time {

		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Input {

		public static Vector3 mousePosition => Host.Pointer;

		public static bool GetMouseButton (int button) => button == 0 && Host.ButtonHeld;
	}

	public static class Screen {

		public static int width = 800, height = 600;
		public static int sleepTimeout;
	}

	public static class SleepTimeout {

		public const int NeverSleep = -1;
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs {

		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue) => ints.TryGetValue (key, out int value) ? value : defaultValue;

		public static void SetInt (string key, int value) => ints[key] = value;
	}

	public static class Random {

		static readonly System.Random random = new System.Random ();

		public static int Range (int min, int max) => random.Next (min, max);

		public static float Range (float min, float max) => min + (float)random.NextDouble () * (max - min);
	}

	public static class Debug {

		public static void Log (object message) => Console.WriteLine (message);

		public static void DrawLine (Vector3 start, Vector3 end) {
		}
	}

	public static class Application {

		public static bool isLoadingLevel => Host.loading != null;

		public static void OpenURL (string url) => Debug.Log ("OpenURL: " + url);

		public static AsyncOperation LoadLevelAsync (string name) {
			Host.Load (name);
			return Host.loading;
		}
	}

	public class AsyncOperation {

		internal string level;
		public bool isDone { get; internal set; }
	}

	public class WaitForSeconds {

		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public class WaitForEndOfFrame {
	}

	public class AudioClip : Object {

		public float length;

		/// <summary>Made by the host in place of an imported sound file.</summary>
		public AudioClip (string name, float length) {
			this.name = name;
			this.length = length;
		}
	}

	public class AudioSource : Component {

		public void PlayOneShot (AudioClip clip) => Debug.Log ("Sound: " + clip.name);
	}

	public class ParticleSystem : Component {

		public bool loop;
		public bool isPlaying = true;

		public void Stop () => isPlaying = false;
	}

	public class MeshRenderer : Component {

		public bool enabled = true;
	}

	public class AddComponentMenu : Attribute {

		public AddComponentMenu (string menuName) {
		}
	}
}
