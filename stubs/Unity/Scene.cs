// Stand-in for Unity's scene (not Unity): the GameObjects made and not destroyed, their
// components, and the assets that Resources.Load finds under Application.dataPath/Resources.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name { get; set; }

		/// <summary>
		/// Takes only a GameObject, so any other Object fails the cast, and it calls no Awake on
		/// the copy. Unity clones any Object and runs Awake on the clone's active components.
		/// </summary>
		public static Object Instantiate(Object original) {
			GameObject source = (GameObject) original;
			GameObject copy = new GameObject (source.name + "(Clone)");
			copy.components.Clear ();
			foreach (Component c in source.components) {
				Component clone = (Component) c.MemberwiseClone ();
				clone.gameObject = copy;
				copy.components.Add (clone);
			}
			return copy;
		}

		/// <summary>
		/// Removes the object at once and ignores a component passed to it. Unity destroys at the
		/// end of the frame and also removes a component given to Destroy.
		/// </summary>
		public static void Destroy(Object obj) {
			GameObject.scene.Remove (obj as GameObject);
		}

		public static T[] FindObjectsOfType<T>() where T : Object {
			List<T> found = new List<T> ();
			foreach (GameObject o in GameObject.scene) {
				if (o is T)
					found.Add (o as T);
				foreach (Component c in o.components)
					if (c is T)
						found.Add (c as T);
			}
			return found.ToArray ();
		}

		public static T FindObjectOfType<T>() where T : Object {
			T[] found = FindObjectsOfType<T> ();
			return found.Length > 0 ? found[0] : null;
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class GameObject : Object {
		internal static readonly List<GameObject> scene = new List<GameObject> ();
		internal readonly List<Component> components = new List<Component> ();

		public GameObject(string name) : this(name, true) {}

		internal GameObject(string name, bool in_scene) {
			this.name = name;
			AddComponent<Transform> ();
			if (in_scene)
				scene.Add (this);
		}

		public Transform transform { get { return GetComponent<Transform> (); } }
		public Animation animation { get { return GetComponent<Animation> (); } }
		public Collider collider { get { return GetComponent<Collider> (); } }

		public static GameObject Find(string name) {
			return scene.Find (o => o.name == name);
		}

		public T AddComponent<T>() where T : Component {
			T component = (T) Activator.CreateInstance (typeof(T));
			component.gameObject = this;
			components.Add (component);
			Call (component, "Awake", null);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			return (T) components.Find (c => c is T);
		}

		public void SendMessage(string methodName, SendMessageOptions options) {
			SendMessage (methodName, null, options);
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options) {
			bool received = false;
			foreach (Component c in components.ToArray ())
				received |= Call (c, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.Log ("SendMessage " + methodName + " has no receiver!");
		}

		private static bool Call(Component c, string methodName, object value) {
			MethodInfo method = c.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return false;
			method.Invoke (c, method.GetParameters ().Length == 0 ? null : new object[] { value });
			return true;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class MonoBehaviour : Component {
		// Runs the coroutine to its end at once: what it yields is done already, or a
		// coroutine of its own that runs first.
		public void StartCoroutine(IEnumerator routine) {
			while (routine.MoveNext ())
				if (routine.Current is IEnumerator)
					StartCoroutine ((IEnumerator) routine.Current);
		}
	}

	public class Transform : Component {
		public Vector3 localPosition;
		public Quaternion localRotation;
		public Vector3 localScale = new Vector3 (1, 1, 1);
	}

	public class Animation : Component {
		public bool playAutomatically = true;

		public void Play() {
			Debug.Log (gameObject.name + " plays its animation");
		}
	}

	public class Collider : Component {
		public bool enabled = true;
	}

	public class BoxCollider : Collider {}

	public class AudioClip : Object {}

	public class Texture2D : Object {}

	public static class Resources {
		public static Object Load(string path) {
			string file = Path.Combine (Application.dataPath, "Resources", path);
			string folder = Path.GetDirectoryName (file);
			string[] found = Directory.Exists (folder) ? Directory.GetFiles (folder, Path.GetFileName (file) + ".*") : new string[0];
			if (found.Length == 0)
				return null;
			string name = Path.GetFileName (path);
			switch (Path.GetExtension (found[0])) {
			case ".prefab":
				// Every prefab here gets just a Transform and an Animation, whatever the file
				// holds; Unity gives it the components saved in the prefab.
				GameObject prefab = new GameObject (name, false);
				prefab.AddComponent<Animation> ();
				return prefab;
			case ".wav":
				return new AudioClip { name = name };
			case ".png":
				return new Texture2D { name = name };
			default:
				return null;
			}
		}
	}
}
