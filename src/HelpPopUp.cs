/*
 * The tutorial's state. On its first Update, after every Start, it either opens the mission at once
 * (the tutorial was shown before) or starts the hints with the camera hint; CamScript moves the
 * hints on, and a tap while the tray hint shows ends the tutorial through CamScript.missionMode.
 */
using UnityEngine;

public class HelpPopUp : MonoBehaviour {

	public enum TutorialPopUp {
		defaultState,
		CameraPopUp1,
		CameraPopUp2,
		CameraPopUp3,
		CameraPopUp4,
		ControllingPopUp,
		JumpButtonPopUp,
		TrayButtonPopUp
	}

	public static TutorialPopUp btnClick;
	public static HelpPopUp helpObj;
	public static bool _helpIsDisplayed;
	/// <summary>
	/// True once the tutorial has been shown; later levels go straight to their mission.
	/// </summary>
	public static bool _popUpshown;
	bool isChecked;

	void Awake () {
		helpObj = this;
	}

	void Update () {
		if (!isChecked) {
			isChecked = true;
			if (_popUpshown) {
				CamScript.camObj.missionMode ();
			} else {
				_helpIsDisplayed = true;
				btnClick = TutorialPopUp.CameraPopUp1;
			}
		} else if (btnClick == TutorialPopUp.TrayButtonPopUp && Input.GetMouseButtonDown (0)) {
			CamScript.camObj.missionMode ();
		}
	}

	public void TutOver () {
		_helpIsDisplayed = false;
		_popUpshown = true;
	}
}
