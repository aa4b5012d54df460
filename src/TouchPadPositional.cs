/*
 * Steers from the tracked finger's offset to the centre of touchZoneRect. Each update eases
 * position toward that offset and clamps each enabled axis to [-1, 1].
 */
using UnityEngine;

public class TouchPadPositional : TouchPad
{
	protected override void ForEachTouch(Touch touch, Vector2 guiTouchPos)
	{
		base.ForEachTouch(touch, guiTouchPos);
		if (lastFingerId != touch.fingerId)
		{
			return;
		}
		Vector2 offset = new Vector2((touch.position.x - touchZoneRect.center.x) / sensitivityRelativeX, (touch.position.y - touchZoneRect.center.y) / sensitivityRelativeY);
		// Doubling means an offset of half the relative sensitivity already reaches 1 before
		// sensitivity scaling.
		offset *= 2f;
		Vector2 eased = Vector2.Lerp(position, offset * sensitivity, Time.deltaTime * interpolateTime);
		if (useX)
		{
			position.x = Mathf.Clamp(eased.x, -1f, 1f);
		}
		if (useY)
		{
			position.y = Mathf.Clamp(eased.y, -1f, 1f);
		}
		if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
		{
			ResetJoystick();
		}
	}
}
