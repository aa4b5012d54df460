/*
 * Two-button native dialog for Windows Phone 8: Create builds the host object and sets the text,
 * and the OK or Cancel handler reports YES or NO.
 */
using UnityEngine;


//--------------------------------------
//  Native WP8 Dialog
//--------------------------------------

public class MNWP8Dialog : MNPopup {

	public static MNWP8Dialog Create(string title, string message) {
		MNWP8Dialog dialog =  new GameObject("WP8Dialog").AddComponent<MNWP8Dialog> ();
		dialog.title = title;
		dialog.message = message;
		dialog.init ();

		return dialog;
	}


	public void init() {

	}


	/// <summary>
	/// Both handlers destroy the host, so only the first answer is reported.
	/// </summary>
	public void OnOkDel() {

		OnComplete(MNDialogResult.YES);
		GameObject.Destroy(gameObject);
	}

	public void OnCancelDel() {

		OnComplete(MNDialogResult.NO);
		GameObject.Destroy(gameObject);
	}



}
