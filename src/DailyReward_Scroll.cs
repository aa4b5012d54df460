/*
 * Drags a strip of rewards sideways while Is_DailRewardPage is set and the press began on
 * TouchTexture. A scroll bar moves opposite to the strip, motion coasts after release, and the
 * strip is pulled back once it passes Maxlimit or Minlimit. All work runs in Update from mouse
 * input; Start publishes the instance in myScript.
 */
using UnityEngine;

public class DailyReward_Scroll : MonoBehaviour
{
	public static DailyReward_Scroll myScript;

	public GameObject DragableObj;

	public GameObject ScrollerObj;

	public int SpeedScroll;

	public float Maxlimit;

	public float Minlimit;

	public GUITexture TouchTexture;

	private bool Is_OnTexture;

	public Camera Camera_DR;

	private float Diff_X;

	private float Last_X;

	private float Offset;

	private bool MouseClickDown = false;

	private bool isMoving;

	public bool Is_DailRewardPage;

	private void Start()
	{
		myScript = this;
	}

	private void Update()
	{
		if (Is_DailRewardPage)
		{
			if (Input.GetMouseButtonDown(0))
			{
				// The hit test subtracts the camera viewport's screen origin from the mouse
				// position before checking the texture rect.
				if (TouchTexture.guiTexture.GetScreenRect(Camera_DR).Contains(Input.mousePosition - Camera_DR.ViewportToScreenPoint(Vector3.zero)))
				{
					Is_OnTexture = true;
				}
				Last_X = Input.mousePosition.x;
				MouseClickDown = true;
			}
			if (Input.GetMouseButtonUp(0))
			{
				MouseClickDown = false;
				Is_OnTexture = false;
			}
			if (MouseClickDown && Is_OnTexture)
			{
				Diff_X = Input.mousePosition.x - Last_X;
				Last_X = Input.mousePosition.x;
				// The per-frame horizontal movement in pixels is scaled down, so a 50 px drag
				// gives an Offset of 0.05, which is then multiplied by SpeedScroll.
				Offset = Diff_X * 0.001f;
				if (Diff_X < 0.1f && Diff_X > -0.1f)
				{
					isMoving = false;
				}
				else
				{
					isMoving = true;
				}
			}
			else
			{
				// After release, Offset shrinks to 75% each frame, so the strip coasts: 0.05,
				// 0.0375, 0.028 and so on.
				Offset *= 0.75f;
			}
			DragableObj.transform.position = new Vector3(Offset * SpeedScroll + DragableObj.transform.position.x, DragableObj.transform.position.y, DragableObj.transform.position.z);
			if (ScrollerObj.transform.position.x >= 0.35f && ScrollerObj.transform.position.x <= 0.58f)
			{
				ScrollerObj.transform.position = new Vector3(Offset * -0.65f + ScrollerObj.transform.position.x, ScrollerObj.transform.position.y, ScrollerObj.transform.position.z);
			}
			// Passing Maxlimit (smaller x) pulls the strip back at rate 12·deltaTime and eases the
			// scroll bar toward x 0.59; Minlimit mirrors this with x 0.36.
			if (DragableObj.transform.position.x <= Maxlimit)
			{
				DragableObj.transform.position = Vector3.Lerp(DragableObj.transform.position, new Vector3(Maxlimit, DragableObj.transform.position.y, DragableObj.transform.position.z), 12f * Time.deltaTime);
				ScrollerObj.transform.position = Vector3.Lerp(ScrollerObj.transform.position, new Vector3(0.59f, ScrollerObj.transform.position.y, ScrollerObj.transform.position.z), 10f * Time.deltaTime);
			}
			if (DragableObj.transform.position.x >= Minlimit)
			{
				DragableObj.transform.position = Vector3.Lerp(DragableObj.transform.position, new Vector3(Minlimit, DragableObj.transform.position.y, DragableObj.transform.position.z), 12f * Time.deltaTime);
				ScrollerObj.transform.position = Vector3.Lerp(ScrollerObj.transform.position, new Vector3(0.36f, ScrollerObj.transform.position.y, ScrollerObj.transform.position.z), 10f * Time.deltaTime);
			}
		}
	}
}
