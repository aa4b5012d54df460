/*
 * Stand-in for the Unity engine's object model (namespace UnityEngine): Object with Unity's null
 * semantics (a destroyed object equals null and is false), GameObject, Component, Behaviour,
 * MonoBehaviour and Transform. No rendering; Player runs the frames.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public string name {
			get { Component c = this as Component; return c != null ? c.gameObject.name : objectName; }
			set { objectName = value; }
		}

		public static void Destroy (Object obj) { Destroy (obj, 0); }

		public static void Destroy (Object obj, float t)
		{
			if (obj)
				Player.DestroyLater (obj, t);
		}

		public static void DontDestroyOnLoad (Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.keep = true;
		}

		/// <summary>
		/// Unlike Unity, whose Instantiate clones any Object together with its children and points
		/// references inside the copied hierarchy at the new copies, this stub takes only a
		/// GameObject (the cast throws for a component). It copies no children, and it copies every
		/// instance field below MonoBehaviour as it stands, private and non-serialized ones too, so
		/// a field that refers to a component of the source still refers to the source after
		/// cloning.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject (source.name + "(Clone)");
			copy.tag = source.tag;
			copy.SetActive (source.activeSelf);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components.ToArray ()) {
				if (c is Transform || c.destroyed)
					continue;
				Component clone = copy.AddComponent (c.GetType ());
				for (Type t = c.GetType (); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						f.SetValue (clone, f.GetValue (c));
			}
			return copy;
		}

		public static Object FindObjectOfType (Type type)
		{
			Object[] found = FindObjectsOfType (type);
			return found.Length > 0 ? found [0] : null;
		}

		public static T FindObjectOfType<T> () where T : Object { return (T)FindObjectOfType (typeof(T)); }

		/// <summary>Objects on active GameObjects only, in creation order.</summary>
		public static Object[] FindObjectsOfType (Type type)
		{
			List<Object> found = new List<Object> ();
			foreach (GameObject go in Player.objects)
				if (go.activeInHierarchy) {
					if (type.IsInstanceOfType (go))
						found.Add (go);
					foreach (Component c in go.components)
						if (!c.destroyed && type.IsInstanceOfType (c))
							found.Add (c);
				}
			return found.ToArray ();
		}

		public static bool operator == (Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) { return !(a == b); }

		public static implicit operator bool (Object o) { return !((object)o == null || o.destroyed); }

		public override bool Equals (object other) { return other == null ? destroyed : ReferenceEquals (this, other); }

		public override int GetHashCode () { return base.GetHashCode (); }

		public override string ToString () { return name; }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool keep;
		bool active = true;

		public string tag = "Untagged";

		public GameObject () : this ("New Game Object") { }

		public GameObject (string name)
		{
			this.name = name;
			Attach (new Transform ());
			Player.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }

		public Transform transform { get { return (Transform)components [0]; } }

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy)
				Player.Activated (this);
		}

		void Attach (Component c)
		{
			c.go = this;
			components.Add (c);
		}

		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof(T)); }

		public Component AddComponent (Type type)
		{
			Component c = (Component)Activator.CreateInstance (type, true);
			Attach (c);
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null)
				Player.Added (b);
			return c;
		}

		public T GetComponent<T> () where T : Component { return (T)GetComponent (typeof(T)); }

		public Component GetComponent (Type type)
		{
			foreach (Component c in components)
				if (!c.destroyed && type.IsInstanceOfType (c))
					return c;
			return null;
		}

		public Component GetComponent (string type)
		{
			foreach (Component c in components)
				if (!c.destroyed && c.GetType ().Name == type)
					return c;
			return null;
		}

		public T[] GetComponents<T> () where T : Component
		{
			List<T> found = new List<T> ();
			foreach (Component c in components)
				if (!c.destroyed && c is T)
					found.Add ((T)c);
			return found.ToArray ();
		}

		public GUITexture guiTexture { get { return GetComponent<GUITexture> (); } }
		public GUIText guiText { get { return GetComponent<GUIText> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Animation animation { get { return GetComponent<Animation> (); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public Collider collider { get { return GetComponent<Collider> (); } }

		/// <summary>Calls the named method on every MonoBehaviour of this object, at any access level.</summary>
		public void SendMessage (string methodName, object value = null)
		{
			// This call has no receiver check, so no method with that name means nothing happens;
			// Unity's default SendMessage logs an error when no component has a receiver.
			foreach (MonoBehaviour b in GetComponents<MonoBehaviour> ())
				Player.Call (b, methodName, value);
		}

		/// <summary>
		/// Only a whole name is matched here; Unity's GameObject.Find also takes a path with '/'
		/// separators through the hierarchy.
		/// </summary>
		public static GameObject Find (string name)
		{
			foreach (GameObject go in Player.objects)
				if (go.name == name && go.activeInHierarchy)
					return go;
			return null;
		}
	}

	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }

		public T GetComponent<T> () where T : Component { return go.GetComponent<T> (); }
		public Component GetComponent (Type type) { return go.GetComponent (type); }
		public Component GetComponent (string type) { return go.GetComponent (type); }

		public GUITexture guiTexture { get { return go.guiTexture; } }
		public GUIText guiText { get { return go.guiText; } }
		public AudioSource audio { get { return go.audio; } }
		public Animation animation { get { return go.animation; } }
		public Rigidbody rigidbody { get { return go.rigidbody; } }
		public Collider collider { get { return go.collider; } }

		public void SendMessage (string methodName, object value = null) { go.SendMessage (methodName, value); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Coroutine
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke (string methodName, float time) { Player.Invoke (this, methodName, time, -1); }

		public void InvokeRepeating (string methodName, float time, float repeatRate) { Player.Invoke (this, methodName, time, repeatRate); }

		public void CancelInvoke (string methodName) { Player.CancelInvoke (this, methodName); }

		/// <summary>Runs to the first yield at once; yield null waits a frame, a WWW until it is done.</summary>
		public Coroutine StartCoroutine (IEnumerator routine)
		{
			Player.StartRoutine (this, routine);
			return new Coroutine ();
		}

		public static void print (object message) { Debug.Log (message); }
	}

	public class Transform : Component
	{
		Vector3 local;
		Quaternion localRot = Quaternion.identity;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();

		public Vector3 localScale = Vector3.one;

		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 worldPosition = position;
				Quaternion worldRotation = rotation;
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
				position = worldPosition;
				rotation = worldRotation;
			}
		}

		Vector3 lossyScale { get { return parentTransform == null ? localScale : Vector3.Scale (parentTransform.lossyScale, localScale); } }

		public Vector3 localPosition { get { return local; } set { local = value; } }

		public Vector3 position {
			get { return parentTransform == null ? local : parentTransform.position + parentTransform.rotation * Vector3.Scale (parentTransform.lossyScale, local); }
			set {
				if (parentTransform == null) {
					local = value;
					return;
				}
				Vector3 v = Quaternion.Inverse (parentTransform.rotation) * (value - parentTransform.position), s = parentTransform.lossyScale;
				local = new Vector3 (v.x / s.x, v.y / s.y, v.z / s.z);
			}
		}

		public Quaternion localRotation { get { return localRot; } set { localRot = value; } }

		public Quaternion rotation {
			get { return parentTransform == null ? localRot : parentTransform.rotation * localRot; }
			set { localRot = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler (value); } }

		public Vector3 localEulerAngles { get { return localRot.eulerAngles; } set { localRot = Quaternion.Euler (value); } }

		public void Rotate (Vector3 eulers) { localRot = localRot * Quaternion.Euler (eulers); }

		public void Translate (Vector3 translation) { Translate (translation, Space.Self); }

		public void Translate (Vector3 translation, Space relativeTo)
		{
			position += relativeTo == Space.World ? translation : TransformDirection (translation);
		}

		public Vector3 TransformDirection (Vector3 direction) { return rotation * direction; }

		public void LookAt (Transform target) { rotation = Quaternion.LookRotation (target.position - position, Vector3.up); }
	}
}
