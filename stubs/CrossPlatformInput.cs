/*
 * Stand-in for the cross-platform input package that the game's touch pads extend:
 * CrossPlatformInput (virtual axes) and its TouchPad base class. A TouchPad is a MonoBehaviour on
 * a GUITexture whose screen rect is touchZoneRect; a touch that begins inside it is taken
 * (lastFingerId), every touch goes through ForEachTouch, ZeroWhenUnused runs while the pad holds no
 * touch, and each frame position.x / position.y drive the axes named by horizontalAxisName and
 * verticalAxisName (when useX / useY) while the pad is in use.
 */
using System.Collections.Generic;
using UnityEngine;

public static class CrossPlatformInput
{
	static readonly Dictionary<string, TouchPad> drivers = new Dictionary<string, TouchPad> ();

	/// <summary>The value a touch pad writes to the axis while it drives it, else Input.GetAxis.</summary>
	public static float GetAxis (string name)
	{
		TouchPad pad;
		if (drivers.TryGetValue (name, out pad) && pad && pad.enabled && pad.gameObject.activeInHierarchy)
			return pad.AxisValue (name);
		return Input.GetAxis (name);
	}

	public static bool GetButtonDown (string name) { return Input.GetButtonDown (name); }

	internal static void Drive (TouchPad pad, string axis, bool driving)
	{
		TouchPad current;
		if (driving)
			drivers [axis] = pad;
		else if (drivers.TryGetValue (axis, out current) && current == pad)
			drivers.Remove (axis);
	}
}

public class TouchPad : MonoBehaviour
{
	public enum ReturnStyleOption { Linear, Curved }

	public ReturnStyleOption autoReturnStyle = ReturnStyleOption.Linear;
	public Vector2 autoReturnSpeed = new Vector2 (5, 5);
	public bool useX = true, useY = true;
	public string horizontalAxisName = "Horizontal", verticalAxisName = "Vertical";
	public float sensitivity = 1, sensitivityRelativeX = 100, sensitivityRelativeY = 100, interpolateTime = 10, swipeScale = 20;

	protected int lastFingerId = -1;
	protected Rect touchZoneRect;
	protected Vector2 position, touchStart, lastTouchPos, touchDelta;

	void Update ()
	{
		touchZoneRect = guiTexture.GetScreenRect ();
		if (lastFingerId == -1)
			ZeroWhenUnused ();
		foreach (Touch touch in Input.touches)
			ForEachTouch (touch, touch.position);
		bool inUse = lastFingerId != -1 || position != Vector2.zero;
		CrossPlatformInput.Drive (this, horizontalAxisName, inUse && useX);
		CrossPlatformInput.Drive (this, verticalAxisName, inUse && useY);
	}

	internal float AxisValue (string axis) { return axis == horizontalAxisName ? position.x : position.y; }

	protected virtual void ForEachTouch (Touch touch, Vector2 guiTouchPos)
	{
		if (lastFingerId == -1 && touch.phase == TouchPhase.Began && touchZoneRect.Contains (touch.position))
			lastFingerId = touch.fingerId;
	}

	protected virtual void ZeroWhenUnused () { position = Vector2.zero; }

	protected void ResetJoystick ()
	{
		position = Vector2.zero;
		lastFingerId = -1;
	}
}
