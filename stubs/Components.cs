/*
 * Stand-in for the Unity engine's built-in components and services (namespace UnityEngine): GUI
 * elements with their screen rects, camera, audio, animation, physics bodies (no simulation),
 * textures, and Time, Screen, Application and Debug. Plain code, no rendering.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Color color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;

		public Rect GetScreenRect () { return GetScreenRect (null); }

		/// <summary>
		/// Centre at transform.position (viewport units), size localScale times the screen (or the
		/// camera's viewport), plus pixelInset.
		/// </summary>
		public Rect GetScreenRect (Camera camera)
		{
			Rect view = camera == null ? new Rect (0, 0, 1, 1) : camera.rect;
			float w = view.width * Screen.width, h = view.height * Screen.height;
			Vector3 p = transform.position, s = transform.localScale;
			return new Rect (p.x * w - s.x * w / 2 + pixelInset.x, p.y * h - s.y * h / 2 + pixelInset.y,
				s.x * w + pixelInset.width, s.y * h + pixelInset.height);
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class SpriteRenderer : Component
	{
	}

	public class Camera : Behaviour
	{
		public Rect rect = new Rect (0, 0, 1, 1);

		public Vector3 ViewportToScreenPoint (Vector3 position)
		{
			return new Vector3 ((rect.x + position.x * rect.width) * Screen.width, (rect.y + position.y * rect.height) * Screen.height, position.z);
		}
	}

	public class AudioSource : Behaviour
	{
		double playingUntil = -1;

		/// <summary>Counts as playing for one second of game time.</summary>
		public void Play () { playingUntil = Player.now + 1; }

		public bool isPlaying { get { return Player.now < playingUntil; } }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();
		string playing;

		public AnimationState this [string name] {
			get {
				AnimationState state;
				if (!states.TryGetValue (name, out state))
					states [name] = state = new AnimationState ();
				return state;
			}
		}

		public void CrossFade (string animation) { playing = animation; }

		/// <summary>
		/// The fade length is ignored here, unlike Unity, which blends over that time. IsPlaying
		/// also gives true for the last name passed to CrossFade, even when no clip by that name
		/// exists.
		/// </summary>
		public void CrossFade (string animation, float fadeLength) { playing = animation; }

		public bool IsPlaying (string name) { return playing == name; }
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, int> integers = new Dictionary<string, int> ();

		public void SetInteger (string name, int value) { integers [name] = value; }

		public int GetInteger (string name)
		{
			int value;
			integers.TryGetValue (name, out value);
			return value;
		}
	}

	public class Rigidbody : Component
	{
		public float mass = 1;
		public Vector3 velocity;

		public void AddForce (Vector3 force) { velocity += force / mass; }

		/// <summary>
		/// The mode is ignored here. Every force is added at once as force / mass, unlike Unity,
		/// where the default Force mode applies it over the physics step.
		/// </summary>
		public void AddForce (Vector3 force, ForceMode mode) { AddForce (force); }
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public GameObject gameObject;

		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
	}

	public static class Physics
	{
		static readonly HashSet<Tuple<Collider, Collider>> ignored = new HashSet<Tuple<Collider, Collider>> ();

		public static void IgnoreCollision (Collider collider1, Collider collider2)
		{
			ignored.Add (Tuple.Create (collider1, collider2));
			ignored.Add (Tuple.Create (collider2, collider1));
		}

		internal static bool Ignores (GameObject a, GameObject b)
		{
			return a.collider != null && b.collider != null && ignored.Contains (Tuple.Create (a.collider, b.collider));
		}
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D (int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState ();
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName) { }
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public static class Screen
	{
		/// <summary>
		/// The size is fixed here at 1280 × 720, unlike Unity, which reports the real display.
		/// Screen rects therefore stay the same on every run.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	/// <summary>A frame is 0.02 s of game time, scaled by timeScale; invokes and coroutines run on it too.</summary>
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get { return (float)Player.now; } }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static int loadedLevel { get; internal set; }
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel (string name) { Player.pendingLevel = name; }

		public static void LoadLevel (int index) { Player.pendingLevel = Player.sceneNames [index]; }

		public static void OpenURL (string url) { Console.WriteLine ("OpenURL " + url); }
	}
}
