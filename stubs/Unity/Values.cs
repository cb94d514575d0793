// Stand-in for Unity's values and services (not Unity): vectors, time, chance, the console,
// and the application's folders, which the host (the example, a test) sets.
using System;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
			t = Math.Clamp (t, 0f, 1f);
			return new Vector3 (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}

		public override string ToString() {
			return string.Format ("({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	// Keeps the Euler angles it is made from, in degrees as Unity takes them; nothing here renders a rotation.
	public struct Quaternion {
		public Vector3 eulerAngles;

		public static Quaternion Euler(float x, float y, float z) {
			return new Quaternion { eulerAngles = new Vector3 (x, y, z) };
		}
	}

	public static class Time {
		// One frame at 60 frames a second: a coroutine's yield is one frame.
		public static float deltaTime { get { return 1f / 60f; } }
	}

	public static class Random {
		private static readonly System.Random _random = new System.Random ();

		public static int Range(int min, int max) {
			return _random.Next (min, max);
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine (message);
		}
	}

	public static class Application {
		public static string persistentDataPath { get; set; }
		public static string dataPath { get; set; }

		// The stand-in for the browser.
		public static void OpenURL(string url) {
			Debug.Log ("opens " + url);
		}
	}
}
