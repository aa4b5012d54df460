/*
 * Shows a native iOS message with one button. Create builds a host GameObject, fills the text and
 * calls init, which passes the text to MNIOSNative; the press comes back through onPopUpCallBack.
 */
using UnityEngine;

//--------------------------------------
//  Native IOS PopUp 
//--------------------------------------

public class MNIOSMessage : MNPopup {

	public string ok;


	public static MNIOSMessage Create(string title, string message) {
		return Create(title, message, "Ok");
	}

	public static MNIOSMessage Create(string title, string message, string ok) {
		MNIOSMessage dialog =  new GameObject("IOSPopUp").AddComponent<MNIOSMessage> ();
		dialog.title = title;
		dialog.message = message;
		dialog.ok = ok;

		dialog.init ();

		return dialog;
	}


	public void init() {
		MNIOSNative.showMessage (title, message, ok);
	}

	/// <summary>
	/// The button index is ignored, so any press reports YES; the host is then destroyed, so each
	/// popup completes once.
	/// </summary>
	public void onPopUpCallBack(string buttonIndex) {

		OnComplete(MNDialogResult.YES);
		GameObject.Destroy(gameObject);
	}
}
