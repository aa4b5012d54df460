using UnityEngine;

public class Sound_RS : MonoBehaviour {
	 
	/// <summary>
	/// Static, so the setting survives scene loads. Sound is on until the button turns it off, and
	/// Start shows the current setting.
	/// </summary>
	public static bool Sound = true ;
	private bool Is_SoundBtn ;
	
	public GUITexture Sound_Btn;
	public Texture Sound_Off_Texture;
	public Texture Sound_On_Texture;
	 
	// Use this for initialization
	
	void Start () {
		
		if(Sound){
			guiTexture.texture = Sound_On_Texture;
			AudioListener.volume =1;
		}else{
			guiTexture.texture = Sound_Off_Texture;
			AudioListener.volume = 0;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetMouseButtonDown(0)){
			ButtonEventDown(Input.mousePosition);
		}
		if(Input.GetMouseButtonUp(0)){
			ButtonEventUp(Input.mousePosition);
		}
		
	}
	
	
	void ButtonEventDown (Vector2 position) {
			
		
		if(Sound_Btn.GetScreenRect().Contains(position)){
			Is_SoundBtn = true;
		}
	}
	
	void ButtonEventUp (Vector2 position) {
			
		
		// Toggles only when both the press and the release land on the button.
		if(Sound_Btn.GetScreenRect().Contains(position) && Is_SoundBtn){
			if(Sound){
				
				Sound= false;
				
				guiTexture.texture = Sound_Off_Texture;
				AudioListener.volume = 0;
			}else{
				
				Sound= true;
				
				guiTexture.texture = Sound_On_Texture;
				AudioListener.volume = 1;
			}
		}
		// Cleared on every release, so a press must start on the button again.
		Is_SoundBtn = false;
	}
}
