/*
 * Steers by swipe velocity rather than offset. Each touch update eases touchDelta toward the
 * movement since the previous sample and writes it straight into position, while ZeroWhenUnused
 * glides position back to zero.
 */
using UnityEngine;

public class TouchPadSwipe : TouchPad
{
	protected override void ZeroWhenUnused()
	{
		if (autoReturnStyle == ReturnStyleOption.Curved)
		{
			// Curved return removes a fraction of the remaining distance each frame, slowing near
			// zero; the other style moves at a constant rate of autoReturnSpeed per second.
			position.x = Mathf.Lerp(position.x, 0f, Time.deltaTime * autoReturnSpeed.x);
			position.y = Mathf.Lerp(position.y, 0f, Time.deltaTime * autoReturnSpeed.y);
		}
		else
		{
			position.x = Mathf.MoveTowards(position.x, 0f, Time.deltaTime * autoReturnSpeed.x);
			position.y = Mathf.MoveTowards(position.y, 0f, Time.deltaTime * autoReturnSpeed.y);
		}
	}

	protected override void ForEachTouch(Touch touch, Vector2 guiTouchPos)
	{
		base.ForEachTouch(touch, guiTouchPos);
		if (lastFingerId != touch.fingerId)
		{
			return;
		}
		if (touch.phase == TouchPhase.Began)
		{
			lastTouchPos = touch.position;
			touchDelta = Vector2.zero;
		}
		// Previous minus current is used, so dragging right or up yields negative values; dividing
		// by swipeScale turns pixels into stick units.
		touchDelta = Vector2.Lerp(touchDelta, (lastTouchPos - touch.position) / swipeScale, Time.deltaTime * interpolateTime);
		if (touch.deltaTime > 0f)
		{
			if (useX)
			{
				position.x = touchDelta.x * sensitivity;
			}
			if (useY)
			{
				position.y = touchDelta.y * sensitivity;
			}
		}
		lastTouchPos = touch.position;
		if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
		{
			ResetJoystick();
		}
	}
}
