/*
 * Stand-in for the Unity engine's Input (namespace UnityEngine). The host sets one pointer (mouse
 * button 0 and touch fingerId 0 at once; origin bottom left) and held keys between frames through
 * Player; the per-frame edges (GetMouseButtonDown/Up, GetKeyDown) are true on one frame only.
 */
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
		public float deltaTime;
	}

	public static class Input
	{
		internal static bool pointerHeld;
		internal static Vector2 pointer;
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode> (), pressed = new HashSet<KeyCode> ();

		static bool wasHeld, buttonDown, buttonUp;
		static Vector2 lastPointer;
		static HashSet<KeyCode> keysDown = new HashSet<KeyCode> ();
		static Touch[] current = new Touch[0];

		public static bool multiTouchEnabled;

		public static Vector3 mousePosition { get { return pointer; } }

		public static bool GetMouseButtonDown (int button) { return button == 0 && buttonDown; }

		public static bool GetMouseButtonUp (int button) { return button == 0 && buttonUp; }

		public static bool GetKey (KeyCode key) { return held.Contains (key); }

		public static bool GetKeyDown (KeyCode key) { return keysDown.Contains (key); }

		public static bool anyKey { get { return held.Count > 0 || pointerHeld; } }

		public static Touch[] touches { get { return current; } }

		public static int touchCount { get { return current.Length; } }

		/// <summary>Unity's default axes: Vertical is Up/Down, Horizontal is Right/Left.</summary>
		public static float GetAxis (string axisName)
		{
			if (axisName == "Vertical")
				return (GetKey (KeyCode.UpArrow) ? 1 : 0) - (GetKey (KeyCode.DownArrow) ? 1 : 0);
			if (axisName == "Horizontal")
				return (GetKey (KeyCode.RightArrow) ? 1 : 0) - (GetKey (KeyCode.LeftArrow) ? 1 : 0);
			return 0;
		}

		public static bool GetButtonDown (string buttonName) { return buttonName == "Jump" && GetKeyDown (KeyCode.Space); }

		internal static void BeginFrame ()
		{
			buttonDown = pointerHeld && !wasHeld;
			buttonUp = !pointerHeld && wasHeld;
			keysDown = new HashSet<KeyCode> (pressed);
			pressed.Clear ();
			if (pointerHeld || buttonUp) {
				Touch touch = new Touch ();
				touch.position = pointer;
				touch.phase = buttonDown ? TouchPhase.Began : buttonUp ? TouchPhase.Ended : pointer != lastPointer ? TouchPhase.Moved : TouchPhase.Stationary;
				touch.deltaTime = buttonDown ? 0 : Time.deltaTime;
				current = new Touch[] { touch };
			} else
				current = new Touch[0];
			wasHeld = pointerHeld;
			lastPointer = pointer;
		}
	}
}
