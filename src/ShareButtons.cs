/*
 * Each left mouse press in Update hands its screen position to ButtonEventDown, which checks it
 * against the screen rectangles of four GUITexture buttons and prints one message for each button
 * containing it.
 */
using UnityEngine;

public class ShareButtons : MonoBehaviour {
	 
	public GUITexture Btn_Fb;
	public GUITexture Btn_Fbm;
	public GUITexture Btn_Twt;
	public GUITexture Btn_Wats;

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0)){
			ButtonEventDown(Input.mousePosition);
		}
	}

	
	/// <summary>
	/// The checks are independent ifs, so a press on overlapping buttons prints every matching
	/// message.
	/// </summary>
	void ButtonEventDown (Vector3  Pos  ) {
		if( Btn_Fb.gameObject.guiTexture.GetScreenRect().Contains(Pos) ) {
			print("This is Btn_Fb" );
		}
		if( Btn_Fbm.gameObject.guiTexture.GetScreenRect().Contains(Pos) ) {
			print("This is Btn_Fbm" );
		}
		if( Btn_Wats.gameObject.guiTexture.GetScreenRect().Contains(Pos) ) {
			print("This is Btn_Wats" );
		}
		if( Btn_Twt.gameObject.guiTexture.GetScreenRect().Contains(Pos) ) {
			print("This is Btn_Twt" );
		}
	}
}
