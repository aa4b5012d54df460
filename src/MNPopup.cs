/*
 * Base of the native popups: the title and message of BaseWP8Popup, and OnComplete, which a popup
 * raises with the button the player pressed.
 */
using System;

public enum MNDialogResult {
	YES,
	NO
}

public class MNPopup : BaseWP8Popup {
	public Action<MNDialogResult> OnComplete = delegate {};
}
