/*
 * Steers from the tracked finger's offset to the centre of touchZoneRect. Each update eases
 * position toward that offset and clamps each enabled axis to [-1, 1].
 */
using UnityEngine;

public class TouchPadPositional : TouchPad
{
	public TouchPadPositional()
	{
	}

	protected override void ForEachTouch(Touch touch, Vector2 guiTouchPos)
	{
		base.ForEachTouch(touch, guiTouchPos);
		if (lastFingerId != touch.fingerId)
		{
			return;
		}
		Vector2 vector = new Vector2((touch.position.x - touchZoneRect.center.x) / sensitivityRelativeX, (touch.position.y - touchZoneRect.center.y) / sensitivityRelativeY);
		// Doubling means an offset of half the relative sensitivity already reaches 1 before
		// sensitivity scaling.
		vector *= 2f;
		Vector2 vector2 = Vector2.Lerp(position, vector * sensitivity, Time.deltaTime * interpolateTime);
		if (useX)
		{
			position.x = Mathf.Clamp(vector2.x, -1f, 1f);
		}
		if (useY)
		{
			position.y = Mathf.Clamp(vector2.y, -1f, 1f);
		}
		if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
		{
			ResetJoystick();
		}
	}
}
