// Stand-in for the Unity engine (UnityEngine): objects, components, the frame loop with its
// lifecycle messages and coroutines, and levels. Host is the part of Unity's player that has no
// Unity API. Plain code written for this game's scripts, not Unity's.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

#pragma warning disable 660, 661
	public class Object {

		public string name;
		internal bool gone;

		internal virtual bool Gone => gone;

		static bool Live (Object o) => !ReferenceEquals (o, null) && !o.Gone;

		// As in Unity, a destroyed object tests false and compares equal to null.
		public static implicit operator bool (Object o) => Live (o);
		public static bool operator == (Object a, Object b) => Live (a) || Live (b) ? ReferenceEquals (a, b) : true;
		public static bool operator != (Object a, Object b) => !(a == b);

		/// <summary>
		/// An undelayed Destroy here marks the object and its children gone at once, so they test
		/// false straight away, unlike Unity, which destroys after the current Update loop.
		/// </summary>
		public static void Destroy (GameObject obj, float t = 0) {
			if (t > 0)
				Host.destroys.Add ((obj, Time.time + t));
			else
				obj.Kill ();
		}

		public static void DontDestroyOnLoad (Object target) {
			((target as Component)?.gameObject ?? (GameObject)target).kept = true;
		}

		public static T[] FindObjectsOfType<T> () where T : Component {
			return Host.objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<T> ()).ToArray ();
		}

		public static GameObject Instantiate (GameObject original) {
			return Instantiate (original, original.transform.position, original.transform.rotation);
		}

		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			GameObject copy = Clone (original, null);
			copy.name += "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Host.Wake ();
			return copy;
		}

		// Copies the object, its components' public fields and its children.
		static GameObject Clone (GameObject original, Transform parent) {
			GameObject copy = new GameObject (original.name) { tag = original.tag };
			copy.SetActive (original.activeSelf);
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localRotation = original.transform.localRotation;
			foreach (Component c in original.components.Skip (1)) {
				Component n = (Component)Activator.CreateInstance (c.GetType ());
				// Only public instance fields are copied and references keep pointing at the
				// original's objects, unlike Unity, which also copies serialized private fields
				// and points references inside the copied hierarchy at the copy.
				foreach (FieldInfo f in c.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance))
					f.SetValue (n, f.GetValue (c));
				copy.Attach (n);
			}
			foreach (Transform child in original.transform)
				Clone (child.gameObject, copy.transform);
			return copy;
		}
	}

	public class GameObject : Object {

		public string tag = "Untagged";
		public Transform transform { get; }
		public GameObject gameObject => this;
		public bool activeSelf { get; private set; } = true;
		internal bool kept, asset;
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = Attach (new Transform ());
			Host.objects.Add (this);
		}

		public bool activeInHierarchy => activeSelf && !gone && (transform.parent == null ? !asset : transform.parent.gameObject.activeInHierarchy);

		internal GameObject Root => transform.parent == null ? this : transform.parent.gameObject.Root;

		/// <summary>
		/// Only the flag changes here: no OnEnable or OnDisable is sent and Awake waits for the
		/// next Host.Wake, unlike Unity, which sends these during SetActive.
		/// </summary>
		public void SetActive (bool value) {
			activeSelf = value;
		}

		internal T Attach<T> (T component) where T : Component {
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T AddComponent<T> () where T : Component, new() {
			return Attach (new T ());
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public static GameObject FindWithTag (string tag) {
			return Host.objects.FirstOrDefault (o => o.tag == tag && o.activeInHierarchy);
		}

		/// <summary>
		/// A message no component has is ignored here, unlike Unity, whose default SendMessage logs
		/// an error when nothing receives it.
		/// </summary>
		public void SendMessage (string methodName) {
			foreach (Component c in components.ToList ())
				c.Call (methodName);
		}

		internal void Kill () {
			gone = true;
			foreach (Transform child in transform)
				child.gameObject.Kill ();
		}
	}

	public class Component : Object {

		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		internal override bool Gone => gameObject.Gone;

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}

		// Messages are found by name, private methods included.
		internal object Call (string method) {
			return GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);
		}
	}

	public class MonoBehaviour : Component {

		internal bool awoken, started;

		public void StartCoroutine (IEnumerator routine) {
			Host.Run (this, routine, null);
		}

		public void StartCoroutine (string methodName) {
			Host.Run (this, (IEnumerator)Call (methodName), methodName);
		}

		public void StopCoroutine (string methodName) {
			foreach (Host.Routine r in Host.routines.Where (r => r.owner == this && r.name == methodName))
				r.done = true;
		}
	}

	/// <summary>
	/// The part of Unity's player that has no Unity API: it runs frames, holds the pointer and the
	/// mouse button, and builds each level by the builder given for its name.
	/// </summary>
	public static class Host {

		public static readonly Dictionary<string, Action> Levels = new Dictionary<string, Action> ();
		/// <summary>Real seconds that a level load lasts.</summary>
		public static float LoadTime;
		public static Vector3 Pointer;
		public static bool ButtonHeld;

		internal class Routine {
			public MonoBehaviour owner;
			public string name;
			public IEnumerator body;
			public object wait;
			public float until;
			public int frame;
			public bool done;
		}

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Routine> routines = new List<Routine> ();
		internal static readonly List<(GameObject obj, float due)> destroys = new List<(GameObject, float)> ();
		internal static AsyncOperation loading;
		static float clock, loadEnd;
		static int frames;

		/// <summary>Takes an object out of the scene as a prefab: it never runs, and its clones do.</summary>
		public static GameObject Prefab (GameObject o) {
			o.asset = true;
			return o;
		}

		public static void Reset () {
			objects.ForEach (o => o.Kill ());
			objects.Clear ();
			routines.Clear ();
			destroys.Clear ();
			PlayerPrefs.ints.Clear ();
			loading = null;
			Time.time = clock = 0;
			Time.timeScale = 1;
			ButtonHeld = false;
		}

		/// <summary>Runs one frame of the given length in real seconds.</summary>
		public static void Frame (float seconds) {
			frames++;
			clock += seconds;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			if (loading != null && clock >= loadEnd)
				FinishLoad ();
			destroys.RemoveAll (d => d.due <= Time.time && Kill (d.obj));
			Wake ();
			List<MonoBehaviour> live = Behaviours ();
			foreach (MonoBehaviour m in live.Where (m => !m.started && m.gameObject.activeInHierarchy)) {
				m.started = true;
				m.Call ("Start");
			}
			foreach (MonoBehaviour m in live.Where (m => m.started && m.gameObject.activeInHierarchy))
				m.Call ("Update");
			Resume (false);
			Resume (true);

			objects.RemoveAll (o => o.gone);
			routines.RemoveAll (r => r.done);
		}

		static bool Kill (GameObject o) {
			o.Kill ();
			return true;
		}

		static List<MonoBehaviour> Behaviours () {
			return Object.FindObjectsOfType<MonoBehaviour> ().ToList ();
		}

		internal static void Wake () {
			foreach (MonoBehaviour m in Behaviours ().Where (m => !m.awoken)) {
				m.awoken = true;
				m.Call ("Awake");
			}
		}

		internal static void Load (string level) {
			loading = new AsyncOperation { level = level };
			loadEnd = clock + LoadTime;
		}

		static void FinishLoad () {
			foreach (GameObject o in objects.Where (o => !o.Root.kept).ToList ())
				o.Kill ();
			Levels[loading.level] ();
			loading.isDone = true;
			loading = null;
		}

		internal static void Run (MonoBehaviour owner, IEnumerator body, string name) {
			Routine r = new Routine { owner = owner, body = body, name = name };
			routines.Add (r);
			Step (r);
		}

		static void Step (Routine r) {
			r.frame = frames;
			if (!r.body.MoveNext ()) {
				r.done = true;
				return;
			}
			r.wait = r.body.Current;
			if (r.wait is WaitForSeconds w)
				r.until = Time.time + w.seconds;
		}

		// Resumes the coroutines whose wait is over: in the frame, or at its end for WaitForEndOfFrame.
		static void Resume (bool endOfFrame) {
			foreach (Routine r in routines.ToList ()) {
				if (!r.owner.gameObject.activeInHierarchy)
					r.done = true;
				if (r.done || (r.wait is WaitForEndOfFrame) != endOfFrame || !endOfFrame && r.frame == frames)
					continue;
				if (r.wait is WaitForSeconds && Time.time < r.until || r.wait is AsyncOperation op && !op.isDone)
					continue;
				Step (r);
			}
		}
	}
}
