/*
 * The engine stand-in's frame loop (namespace UnityEngine; not a Unity class): the host registers
 * scene builders, loads the first scene, sets input and runs frames. A frame: Start for behaviours
 * not yet started, FixedUpdate, OnMouseDown, Update, due invokes and coroutines, LateUpdate, OnGUI,
 * delayed destroys, then a pending LoadLevel. Magic methods are found by name at any access level,
 * inherited ones too, and run only on enabled behaviours of active objects. While a scene is being
 * built, Awake waits until all its objects exist, as when Unity loads a scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Player
	{
		class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public double due;
			public float repeat;
		}

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public long frame;
		}

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<string> sceneNames = new List<string> ();
		internal static double now;
		internal static string pendingLevel;

		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action> ();
		static readonly List<Invocation> invocations = new List<Invocation> ();
		static readonly List<Routine> routines = new List<Routine> ();
		static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>> ();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();
		static List<MonoBehaviour> building;
		static long frame;

		/// <summary>Scenes get their build index in the order they are registered.</summary>
		public static void RegisterScene (string name, Action build)
		{
			sceneNames.Add (name);
			builders [name] = build;
		}

		/// <summary>Loads a scene at once: every object not kept by DontDestroyOnLoad goes first.</summary>
		public static void Load (string name)
		{
			if (!builders.ContainsKey (name)) {
				Debug.Log ("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			foreach (GameObject go in objects.ToArray ())
				if (!Root (go).keep)
					DestroyNow (go);
			Application.loadedLevelName = name;
			Application.loadedLevel = sceneNames.IndexOf (name);
			building = new List<MonoBehaviour> ();
			builders [name] ();
			List<MonoBehaviour> built = building;
			building = null;
			foreach (MonoBehaviour b in built)
				Awake (b);
		}

		public static void Frame ()
		{
			frame++;
			// Unlike Unity, where deltaTime is the measured length of the last frame and
			// FixedUpdate runs on its own fixed step, zero or more times a frame, every frame here
			// lasts exactly 0.02 seconds times timeScale, and FixedUpdate runs once per frame.
			Time.deltaTime = 0.02f * Time.timeScale;
			now += Time.deltaTime;
			Input.BeginFrame ();
			foreach (MonoBehaviour b in behaviours.ToArray ())
				if (Runs (b) && !b.started) {
					b.started = true;
					Call (b, "Start", null);
				}
			Each ("FixedUpdate");
			// OnMouseDown reaches only enabled GUITextures whose screen rect holds the pointer
			// here; Unity also sends it to objects whose collider is under the mouse.
			if (Input.GetMouseButtonDown (0))
				foreach (GUITexture t in Object.FindObjectsOfType (typeof(GUITexture)))
					if (t.enabled && t.GetScreenRect ().Contains (Input.mousePosition))
						Send (t.gameObject, "OnMouseDown", null);
			Each ("Update");
			RunInvocations ();
			RunRoutines ();
			Each ("LateUpdate");
			Each ("OnGUI");
			foreach (KeyValuePair<Object, double> d in destroys.ToArray ())
				if (now >= d.Value - 1e-6) {
					destroys.Remove (d);
					DestroyNow (d.Key);
				}
			if (pendingLevel != null) {
				string level = pendingLevel;
				pendingLevel = null;
				Load (level);
			}
		}

		public static void Frames (int count)
		{
			for (int i = 0; i < count; i++)
				Frame ();
		}

		public static void PointerDown (Vector2 position)
		{
			Input.pointer = position;
			Input.pointerHeld = true;
		}

		public static void PointerMove (Vector2 position) { Input.pointer = position; }

		public static void PointerUp () { Input.pointerHeld = false; }

		public static void KeyDown (KeyCode key)
		{
			Input.held.Add (key);
			Input.pressed.Add (key);
		}

		public static void KeyUp (KeyCode key) { Input.held.Remove (key); }

		/// <summary>Delivers OnCollisionEnter to both objects, unless Physics ignores the pair.</summary>
		public static void Collide (GameObject a, GameObject b)
		{
			if (Physics.Ignores (a, b))
				return;
			Collision toA = new Collision (), toB = new Collision ();
			toA.gameObject = b;
			toB.gameObject = a;
			Send (a, "OnCollisionEnter", toA);
			Send (b, "OnCollisionEnter", toB);
		}

		public static void Quit ()
		{
			foreach (MonoBehaviour b in behaviours.ToArray ())
				if (Runs (b))
					Call (b, "OnApplicationQuit", null);
			PlayerPrefs.Save ();
		}

		static void Send (GameObject go, string method, object value)
		{
			foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour> ())
				if (Runs (b))
					Call (b, method, value);
		}

		static GameObject Root (GameObject go)
		{
			return go.transform.parent == null ? go : Root (go.transform.parent.gameObject);
		}

		static bool Runs (MonoBehaviour b)
		{
			return !b.destroyed && b.awoken && b.enabled && b.gameObject.activeInHierarchy;
		}

		static void Each (string method)
		{
			foreach (MonoBehaviour b in behaviours.ToArray ())
				if (Runs (b) && b.started)
					Call (b, method, null);
		}

		static void Awake (MonoBehaviour b)
		{
			if (b.destroyed || b.awoken || !b.gameObject.activeInHierarchy)
				return;
			b.awoken = true;
			Call (b, "Awake", null);
		}

		internal static void Added (MonoBehaviour b)
		{
			behaviours.Add (b);
			if (building != null)
				building.Add (b);
			else
				Awake (b);
		}

		internal static void Activated (GameObject go)
		{
			if (building != null)
				return;
			foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour> ())
				Awake (b);
			foreach (Transform child in go.transform.children.ToArray ())
				Activated (child.gameObject);
		}

		static MethodInfo Find (Type type, string name)
		{
			string key = type.FullName + ":" + name;
			MethodInfo found;
			if (methods.TryGetValue (key, out found))
				return found;
			for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters ().Length <= 1) {
						found = m;
						break;
					}
			return methods [key] = found;
		}

		/// <summary>Calls a method by name; like Unity, an exception is logged and the frame goes on.</summary>
		internal static void Call (MonoBehaviour b, string name, object value)
		{
			MethodInfo m = Find (b.GetType (), name);
			if (m == null)
				return;
			try {
				// The return value is dropped, so a magic method declared as an IEnumerator, such
				// as a coroutine Start, creates its enumerator and its body never runs; Unity
				// starts such a method as a coroutine.
				m.Invoke (b, m.GetParameters ().Length == 0 ? null : new object[] { value });
			} catch (TargetInvocationException e) {
				LogException (e.InnerException);
			}
		}

		static void LogException (Exception e)
		{
			string[] stack = (e.StackTrace ?? "").Split ('\n');
			Debug.Log (e.GetType ().Name + ": " + e.Message + "\n" + stack [0].Trim ());
		}

		internal static void Invoke (MonoBehaviour owner, string method, float time, float repeat)
		{
			Invocation i = new Invocation ();
			i.owner = owner;
			i.method = method;
			i.due = now + time;
			i.repeat = repeat;
			invocations.Add (i);
		}

		internal static void CancelInvoke (MonoBehaviour owner, string method)
		{
			invocations.RemoveAll (i => i.owner == owner && i.method == method);
		}

		static void RunInvocations ()
		{
			foreach (Invocation i in invocations.ToArray ()) {
				if (i.owner.destroyed) {
					invocations.Remove (i);
					continue;
				}
				if (now < i.due - 1e-6)
					continue;
				if (i.repeat < 0)
					invocations.Remove (i);
				else
					i.due += i.repeat;
				Call (i.owner, i.method, null);
			}
		}

		internal static void StartRoutine (MonoBehaviour owner, IEnumerator steps)
		{
			Routine r = new Routine ();
			r.owner = owner;
			r.steps = steps;
			r.frame = frame;
			if (Step (r))
				routines.Add (r);
		}

		static bool Step (Routine r)
		{
			try {
				return r.steps.MoveNext ();
			} catch (Exception e) {
				LogException (e);
				return false;
			}
		}

		static void RunRoutines ()
		{
			foreach (Routine r in routines.ToArray ()) {
				WWW waiting = r.steps.Current as WWW;
				if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy)
					routines.Remove (r);
				else if (r.frame < frame && (waiting == null || waiting.isDone)) {
					r.frame = frame;
					if (!Step (r))
						routines.Remove (r);
				}
			}
		}

		internal static void DestroyLater (Object obj, float t)
		{
			destroys.Add (new KeyValuePair<Object, double> (obj, now + t));
		}

		static void DestroyNow (Object obj)
		{
			if (obj.destroyed || obj is Transform)
				return;
			GameObject go = obj as GameObject;
			if (go != null) {
				foreach (Transform child in go.transform.children.ToArray ())
					DestroyNow (child.gameObject);
				foreach (Component c in go.components.ToArray ())
					DestroyNow (c);
				if (go.transform.parent != null)
					go.transform.parent.children.Remove (go.transform);
				objects.Remove (go);
				go.transform.destroyed = go.destroyed = true;
				return;
			}
			MonoBehaviour b = obj as MonoBehaviour;
			if (b != null) {
				if (b.awoken)
					Call (b, "OnDestroy", null);
				behaviours.Remove (b);
			}
			((Component)obj).gameObject.components.Remove ((Component)obj);
			obj.destroyed = true;
		}
	}
}
