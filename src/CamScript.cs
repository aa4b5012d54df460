/*
 * Eases the Target object's local position and rotation toward one of four pose objects, chosen by
 * CamCount, which a press on the camera button cycles through. It also advances the shared static
 * HelpPopUp.btnClick through the tutorial steps: a camera hint, then the controlling, jump and
 * tray steps. Presses read in Update, plus delayed Invoke calls, change that state, and OnGUI
 * re-layers buttons and toggles hint textures to match it. When PlayerPrefs game mode is 1, the
 * state starts at defaultState, which skips the hints. The public missionMode ends the tutorial
 * and, outside mode 1, starts the current scene's task.
 */
using UnityEngine;

public class CamScript : MonoBehaviour {

	public GUITexture Btn_Cam;
	public GUITexture Btn_Joystick;
	public GUITexture Btn_Jump;
	public GUITexture slide_text;
	public GUITexture jump_text;
	public GUITexture camera_text;
	public GUITexture traySlide_Text;
	public GameObject Target;
	/// <summary>
	/// Index of the current camera pose, from 1 to 4, matching CamAtPos1 to CamAtPos4.
	/// </summary>
	int CamCount;
	/// <summary>
	/// Set in Start to this component, so other code can reach it without a scene lookup.
	/// </summary>
	public static CamScript camObj;
	public GameObject CamAtPos1;
	public GameObject CamAtPos2;
	public GameObject CamAtPos3;
	public GameObject CamAtPos4;
	public GameObject trayPanel;
	int count;
	public int xpos;
	public int ypos;
	GUIStyle textstyle=new GUIStyle();

	void Start()
	{
		camObj=GetComponent("CamScript")as CamScript;
		
		textstyle.fontSize=30;
		textstyle.normal.textColor=Color.white;
		CamCount=1;
		// Mode 1 starts at defaultState, which Update's guards never replace, so no camera hint
		// appears.
		if(PlayerPrefs.GetInt(MyGameprefs.GameMode)==1)
			HelpPopUp.btnClick=HelpPopUp.TutorialPopUp.defaultState;
	}

	void Update()
	{
		// Before ButtonEventDown, so the press that ends the camera hints does not also pass the
		// joystick hint.
		TutorialTaps();
		if(Input.GetMouseButtonDown(0))
		{
			ButtonEventDown(Input.mousePosition);

		}
		if(CamCount==1)
		{
			// Only overwrites the state while the tutorial is still in its camera phase, so the
			// current camera step cannot drag the tutorial back once it has moved on or ended.
			if(HelpPopUp.btnClick!=HelpPopUp.TutorialPopUp.ControllingPopUp
			   && HelpPopUp.btnClick!=HelpPopUp.TutorialPopUp.JumpButtonPopUp
			   && HelpPopUp.btnClick!=HelpPopUp.TutorialPopUp.defaultState
			   && HelpPopUp.btnClick!=HelpPopUp.TutorialPopUp.TrayButtonPopUp)
			   HelpPopUp.btnClick=HelpPopUp.TutorialPopUp.CameraPopUp1;

			// Moves a fixed fraction of the remaining gap each frame, so the camera slows as it
			// nears the pose. At 60 fps, Time.deltaTime*2 is about 0.033, closing roughly 3.3% of
			// the gap per frame.
			Target.transform.localPosition=Vector3.Lerp(Target.transform.localPosition,CamAtPos1.transform.localPosition,Time.deltaTime*2);
			Target.transform.localEulerAngles=Vector3.Lerp(Target.transform.localEulerAngles,CamAtPos1.transform.localEulerAngles,Time.deltaTime*2);
		}
		else if(CamCount==2)
		{
			if(HelpPopUp.btnClick!=HelpPopUp.TutorialPopUp.ControllingPopUp
			   && HelpPopUp.btnClick!=HelpPopUp.TutorialPopUp.JumpButtonPopUp
			   && HelpPopUp.btnClick!=HelpPopUp.TutorialPopUp.defaultState
			   && HelpPopUp.btnClick!=HelpPopUp.TutorialPopUp.TrayButtonPopUp)
			   HelpPopUp.btnClick=HelpPopUp.TutorialPopUp.CameraPopUp2;

			Target.transform.localPosition=Vector3.Lerp(Target.transform.localPosition,CamAtPos2.transform.localPosition,Time.deltaTime*2);
			Target.transform.localEulerAngles=Vector3.Lerp(Target.transform.localEulerAngles,CamAtPos2.transform.localEulerAngles,Time.deltaTime*2);
		}
		else if(CamCount==3)
		{
			if(HelpPopUp.btnClick!=HelpPopUp.TutorialPopUp.ControllingPopUp
			   && HelpPopUp.btnClick!=HelpPopUp.TutorialPopUp.JumpButtonPopUp
			   && HelpPopUp.btnClick!=HelpPopUp.TutorialPopUp.defaultState
			   && HelpPopUp.btnClick!=HelpPopUp.TutorialPopUp.TrayButtonPopUp)
			   HelpPopUp.btnClick=HelpPopUp.TutorialPopUp.CameraPopUp3;

			Target.transform.localPosition=Vector3.Lerp(Target.transform.localPosition,CamAtPos3.transform.localPosition,Time.deltaTime*2);
			Target.transform.localEulerAngles=Vector3.Lerp(Target.transform.localEulerAngles,CamAtPos3.transform.localEulerAngles,Time.deltaTime*2);
		}
		else if(CamCount==4)
		{
			if(HelpPopUp.btnClick!=HelpPopUp.TutorialPopUp.ControllingPopUp
			   && HelpPopUp.btnClick!=HelpPopUp.TutorialPopUp.JumpButtonPopUp
			   && HelpPopUp.btnClick!=HelpPopUp.TutorialPopUp.defaultState
			   && HelpPopUp.btnClick!=HelpPopUp.TutorialPopUp.TrayButtonPopUp)
			   HelpPopUp.btnClick=HelpPopUp.TutorialPopUp.CameraPopUp4;

			Target.transform.localPosition=Vector3.Lerp(Target.transform.localPosition,CamAtPos4.transform.localPosition,Time.deltaTime*2);
			Target.transform.localEulerAngles=Vector3.Lerp(Target.transform.localEulerAngles,CamAtPos4.transform.localEulerAngles,Time.deltaTime*2);
		}
	}

	/// <summary>
	/// Called from Update, so the per-frame press is read once for every frame.
	/// </summary>
	void TutorialTaps()
	{
		switch (HelpPopUp.btnClick)
		{
			
			case HelpPopUp.TutorialPopUp.ControllingPopUp:
				if (Input.GetMouseButtonDown(0))
					Invoke("changeState",0.1f);
				break;
			
			case HelpPopUp.TutorialPopUp.JumpButtonPopUp:
				if (Input.GetMouseButtonDown(0))
					Invoke("trayPopUpDisplay",0.1f);
				break;
			
			// This class leaves the tray step only through missionMode.
			case HelpPopUp.TutorialPopUp.TrayButtonPopUp:
				
				break;
		}
	}

	void trayPopUpDisplay()
	{
		HelpPopUp.btnClick=HelpPopUp.TutorialPopUp.TrayButtonPopUp;
	}
	
	/// <summary>
	/// Public entry that ends the tutorial. In mode 1 it only resets the state; otherwise it also
	/// calls TutOver and starts the task script.
	/// </summary>
	public void missionMode()
	{
		HelpPopUp.btnClick=HelpPopUp.TutorialPopUp.defaultState;
		if(PlayerPrefs.GetInt(MyGameprefs.GameMode)!=1)
		{
			HelpPopUp.helpObj.TutOver();
			// Any scene not named City_Theme uses the forest task script.
			if(Application.loadedLevelName=="City_Theme")
				CityTaskScript.myScript.TaskIn();
			else
				ForestTaskScript.myScript.TaskIn();
		}
	}


	void changeState()
	{
		HelpPopUp.btnClick=HelpPopUp.TutorialPopUp.JumpButtonPopUp;
	}

	void ButtonEventDown(Vector3 Pos)
	{
		if(Btn_Cam.GetScreenRect().Contains(Pos))
		{
			// The camera button does nothing during the controlling, jump and tray steps.
			if(HelpPopUp.btnClick!=HelpPopUp.TutorialPopUp.ControllingPopUp
			   && HelpPopUp.btnClick!=HelpPopUp.TutorialPopUp.JumpButtonPopUp
			   && HelpPopUp.btnClick!=HelpPopUp.TutorialPopUp.TrayButtonPopUp)
			{
				// Cycles 1→2→3→4→1. For example, CamCount 3 passes the check and becomes 4, and
				// the next press takes the else branch back to 1.
				if(CamCount<=3)
					CamCount+=1;
				else
				{
					// Completing a full cycle back to pose 1 moves the tutorial from its camera
					// hints to the controlling step, unless the tutorial is already over.
					if(HelpPopUp.btnClick!=HelpPopUp.TutorialPopUp.defaultState)
						HelpPopUp.btnClick=HelpPopUp.TutorialPopUp.ControllingPopUp;
					CamCount=1;
				}
			}
		}
	}

	void OnGUI()
	{
		switch(HelpPopUp.btnClick)
		{
			case HelpPopUp.TutorialPopUp.CameraPopUp1:
				// Raising z to 3 brings the control being taught in front, and dropping the
				// previous one to -2 sends it back.
				this.Btn_Cam.transform.position=new Vector3(this.Btn_Cam.transform.position.x,this.Btn_Cam.transform.position.y,3);
				camera_text.guiTexture.enabled=true;
				
				break;
			// Steps 2 to 4 change nothing, so the layout and hint from step 1 remain.
			case HelpPopUp.TutorialPopUp.CameraPopUp2:

				break;
			case HelpPopUp.TutorialPopUp.CameraPopUp3:
				
				break;
			case HelpPopUp.TutorialPopUp.CameraPopUp4:
				
				break;

			case HelpPopUp.TutorialPopUp.ControllingPopUp:
				this.Btn_Cam.transform.position=new Vector3(this.Btn_Cam.transform.position.x,this.Btn_Cam.transform.position.y,-2);
				Btn_Joystick.transform.position=new Vector3(Btn_Joystick.transform.position.x,Btn_Joystick.transform.position.y,3);
				camera_text.guiTexture.enabled=false;
				slide_text.guiTexture.enabled=true;
				break;
		case HelpPopUp.TutorialPopUp.JumpButtonPopUp:
				Btn_Joystick.transform.position=new Vector3(Btn_Joystick.transform.position.x,Btn_Joystick.transform.position.y,-2);
				Btn_Jump.transform.position=new Vector3(Btn_Jump.transform.position.x,Btn_Jump.transform.position.y,3);
				slide_text.guiTexture.enabled=false;
				jump_text.guiTexture.enabled=true;
				break;
			case HelpPopUp.TutorialPopUp.TrayButtonPopUp:
				trayPanel.transform.position=new Vector3(trayPanel.transform.position.x,trayPanel.transform.position.y,3);
				Btn_Jump.transform.position=new Vector3(Btn_Jump.transform.position.x,Btn_Jump.transform.position.y,-2);
				jump_text.guiTexture.enabled=false;
				// A zero alpha makes the jump button invisible from the tray step onward.
				Btn_Jump.guiTexture.color=new Color(0,0,0,0);
				traySlide_Text.guiTexture.enabled=true;
				break;
			case 	HelpPopUp.TutorialPopUp.defaultState:
				// Also runs at once in mode 1, pushing the tray panel back to z -5 and hiding its
				// hint.
				trayPanel.transform.position=new Vector3(trayPanel.transform.position.x,trayPanel.transform.position.y,-5);
				traySlide_Text.guiTexture.enabled=false;
				Btn_Jump.guiTexture.color=new Color(0,0,0,0);
				break;  
		}
	}
				void CamMove()
	{
	}

}
