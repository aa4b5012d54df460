/*
 * Single-button Windows Phone 8 message: Create builds the host object and sets the text, and the
 * callback always reports YES and then destroys it.
 */
using UnityEngine;


//--------------------------------------
//  Native WP8 Message
//--------------------------------------

public class MNWP8Message : MNPopup {
	
	public static MNWP8Message Create(string title, string message) {
		MNWP8Message dialog =  new GameObject("WP8Message").AddComponent<MNWP8Message> ();
		dialog.title = title;
		dialog.message = message;
		dialog.init ();
		
		return dialog;
	}
	
	
	public void init() {
		
	}
	

	public void onPopUpCallBack() {
		
		OnComplete(MNDialogResult.YES);
		GameObject.Destroy(gameObject);
	}
}
