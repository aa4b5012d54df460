/*
 * Steers like a stick anchored where the touch began. The offset from that start point is scaled,
 * doubled, eased into position and clamped to [-1, 1] on each enabled axis.
 */
using UnityEngine;

public class TouchPadRelativePositional : TouchPad
{
	protected override void ForEachTouch(Touch touch, Vector2 guiTouchPos)
	{
		base.ForEachTouch(touch, guiTouchPos);
		if (lastFingerId != touch.fingerId)
		{
			return;
		}
		if (touch.phase == TouchPhase.Began)
		{
			// The anchor is set only on Began, so every later phase measures from this same point.
			touchStart = touch.position;
		}
		Vector2 offset = new Vector2((touch.position.x - touchStart.x) / sensitivityRelativeX, (touch.position.y - touchStart.y) / sensitivityRelativeY);
		Vector2 eased = Vector2.Lerp(position, offset * sensitivity * 2f, Time.deltaTime * interpolateTime);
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
