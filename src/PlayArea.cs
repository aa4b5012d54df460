/*
 * Drives the in-game overlay of a level scene: the HUD text, the pause menu, the mission panel,
 * and the level complete, level failed and time-up panels, all built from GUITexture and GUIText
 * objects animated with iTween. Update reads Escape and the mouse each frame and sends presses to
 * ButtonEventDown and releases to ButtonEventUp. Pause, resume, retry and home act on the press,
 * while the end-panel buttons and the mission panel are armed on the press and act only when
 * released inside the same rect. The open screen is kept in the shared
 * GameManagerNew.Instance.btnClick, which Escape, the pause button and the end panels read and
 * write. Other scripts call LevelCompleteIn, LevelFailIn or TimesUpIn, and Invoke timers chain the
 * later steps of each panel. The scene name City_Theme selects the City task, dino and collider
 * scripts, and most other branches fall to the Forest ones.
 */
using UnityEngine;

public class PlayArea : MonoBehaviour
{
	#region Variable

	//For Script Reference
	public static PlayArea myScript;

	// Display Text Objects
	public GUIText Text_Time, Text_Score, Text_TargetCount, Text_TargetDone;

	// Texture Objects
	// Pause Screen
	public GUITexture PausePanel, TtlPause, Btn_Pause, Btn_Resume, Btn_Retry, Btn_Home, Btn_Mg;

	public GUITexture Btn_JoyStic1, Btn_JoyStic2, Btn_JoyStic3, Btn_JoyStic4, Btn_Jump, BlackPNG;

	public GUITexture TimePanel, ScorePanel, TargetPanel;

	// Level Complete Panel
	public GUITexture Ttl_LC, Panel_LC, Stars1, Stars2, Stars3, ScorePanle, Btn_Retry_Lc, Btn_Home_Lc ,Btn_Mg_LC;

	public GUITexture PopUpLevelComplete;

	public GUIText  Text_Score_Lc, Text_Total_Lc, Text_Time_Lc;

	// Share Objects
	public GUITexture Btn_Fb, Btn_Wtsap, Btn_Fbm, Btn_Tw, Btn_Cam, Btn_Share, Btn_RateUs;

	// Level Failed Panel
	public GUITexture Ttl_Lf, Panel_Lf, StarsAll, Btn_Retry_LF, Btn_Home_LF, Btn_Mg_LF;

	public GUITexture PopUpLevelFail;

	/// <summary>
	/// Set to false in Start. No other code shown here reads or sets them.
	/// </summary>
	private bool isLevelFail, isLevelComplete;

	/// <summary>
	/// Both start true. Every ButtonEventUp clears them after its checks, and a press on the
	/// matching button sets them again.
	/// </summary>
	public bool Is_Btn_Retry_Lc = true;

	public bool Is_Btn_Home_Lc = true;
	
	private bool Is_Btn_Retry_LF, Is_Btn_Home_LF, Is_Btn_Mg_LF;///used to check whether the button has been clicked.

	/// <summary>
	/// Holds either a CityTaskScript or a ForestTaskScript component, picked by scene name when the
	/// mission panel is dismissed. It is deactivated in mode 1.
	/// </summary>
	public GameObject MissionsTask;

	public GUITexture Panel_Task;

	/// <summary>
	/// Set when a press lands on Panel_Task. Every release clears it, so only a press and a release
	/// both inside the panel dismiss it.
	/// </summary>
	public bool Is_Panel_Task;

	/// <summary>
	/// Becomes true when the mission panel is dismissed. Until then the pause button ignores
	/// presses.
	/// </summary>
	public bool Is_GameStarted;

	public GUITexture Ttl_TimesUp;

	/// <summary>
	/// Each of these objects must carry an AudioSource, because the end screens play it through the
	/// audio property.
	/// </summary>
	public GameObject Sound_TimeUp, Sound_LevelComp, Sound_LevelFail;

	/// <summary>
	/// These are hidden in mode 1 together with the target panel and the missions object.
	/// </summary>
	public GameObject tray,helpopup;
	#endregion

	#region System Defined Functions
	/// <summary>
	/// Read from PlayerPrefs in Start and then checked every frame in Update. It is a float
	/// compared with 1, so the stored int 1 matches exactly.
	/// </summary>
	private float gameMode;
	int count;
	void Awake ()
	{
		myScript = this;
	}

	void Start ()
	{
		// Marks the in-game page as open so that Escape and the pause button accept input from the
		// first frame.
		GameManagerNew.Instance.btnClick = UiPage.IngamePage;
		isLevelFail = false;

		isLevelComplete = false;

		// Font sizes scale with screen width using integer division, so a width of 1280 gives 42
		// here and 28 for the panel texts below.
		Text_Time.fontSize = Screen.width / 30;

		Text_Score.fontSize = Screen.width / 30;

		Text_TargetCount.fontSize = Screen.width / 30;

		Text_TargetDone.fontSize = Screen.width / 30;

		Text_Score_Lc.fontSize = Screen.width / 45;

		Text_Total_Lc.fontSize = Screen.width / 45;

		Text_Time_Lc.fontSize = Screen.width / 45;
		
		// This check reads the mode from GameTimerHandler, while the block below reads
		// PlayerPrefs. When this mode is 1, the first two joystick textures fade to a quarter
		// alpha after 0.5 s.
		if (GameTimerHandler.myScript.gameMode == 1) {
			iTween.FadeTo (Btn_JoyStic1.gameObject, iTween.Hash ("alpha", 0.25, "time", 0.2, "delay", 0.5, "easetype", iTween.EaseType.linear));
			iTween.FadeTo (Btn_JoyStic2.gameObject, iTween.Hash ("alpha", 0.25, "time", 0.2, "delay", 0.5, "easetype", iTween.EaseType.linear));
		}
		gameMode = PlayerPrefs.GetInt(MyGameprefs.GameMode);
		if(gameMode == 1)///Infinite Mode 
		{
			TargetPanel.enabled = false;
			Text_TargetCount.text=string.Empty;
			Text_TargetDone.text=string.Empty;
			tray.gameObject.SetActive (false);
			MissionsTask.gameObject.SetActive (false);
			helpopup.gameObject.SetActive (false);
		}

	}

	void Update ()
	{
		// Escape toggles only between the in-game page and the pause page. On the complete and
		// fail pages it does nothing.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			switch (GameManagerNew.Instance.btnClick) {
			
			case (UiPage.IngamePage):
				GameManagerNew.Instance.btnClick = UiPage.PausePage;
				PauseIn ();
				// Time is frozen 1 s later rather than at once. The slowest pause fade ends at 0.5
				// s delay plus 0.2 s, which is 0.7 s, so the fades finish first.
				Invoke ("TimeOff", 1);
				break;
			
			
			case (UiPage.PausePage):
				GameManagerNew.Instance.btnClick = UiPage.IngamePage;
				// Time scale is restored before PauseOut so that its fades and delays run in
				// scaled time.
				Time.timeScale = 1;
				PauseOut ();
				break;
			
			}
		}


		// A press and its release are handled separately, so a button can show a pressed look
		// between the two frames.
		if (Input.GetMouseButtonDown (0)) {
			ButtonEventDown (Input.mousePosition);
		}

		if (Input.GetMouseButtonUp (0)) {
			ButtonEventUp (Input.mousePosition);
		}
		// The target line is rebuilt every frame as done and total, for example 3 and 10 give "3 /
		// 10". Any scene other than City_Theme reads ForestTaskScript.
		if(gameMode != 1)
		{
			if(Application.loadedLevelName == "City_Theme")
			{
				Text_TargetCount.text = string.Empty + CityTaskScript.myScript.TargetCountDone + " / " + CityTaskScript.myScript.TargetCount;
			}
			else
			{
				Text_TargetCount.text = string.Empty + ForestTaskScript.myScript.TargetCountDone + " / " + ForestTaskScript.myScript.TargetCount;
			}
		}
		else
		{
			Text_TargetCount.text = string.Empty;
		}
		
	}

	#endregion

	// Function to capture button down event.
	void ButtonEventDown (Vector3 Pos)
	{
		if(HelpPopUp._helpIsDisplayed)///Checking if tutorial is displayed or not.
		  return;
		// Pause is accepted only after the mission panel has been dismissed (Is_GameStarted),
		// while no tutorial step is active and while the in-game page is open.
		if (Btn_Pause.GetScreenRect ().Contains (Pos)  && Is_GameStarted && HelpPopUp.btnClick == HelpPopUp.TutorialPopUp.defaultState && GameManagerNew.Instance.btnClick == UiPage.IngamePage){				
				// Pausing here repeats the Escape path, with the same one-second delay before time
				// stops.
				GameManagerNew.Instance.btnClick = UiPage.PausePage;
				PauseIn ();
				Invoke ("TimeOff", 1);
		}

		if (Btn_Resume.GetScreenRect ().Contains (Pos)){
			// Alpha serves as a visibility gate. PauseIn raises these buttons to 0.5 and PauseOut
			// drops them to 0, so taps on the hidden pause menu are ignored until its fade
			// completes.
			if(Btn_Resume.guiTexture.color.a >= 0.5f)
			{
				GameManagerNew.Instance.btnClick = UiPage.IngamePage;
				Time.timeScale = 1;
				PauseOut ();	
			}
		}

		if (Btn_Retry.GetScreenRect ().Contains (Pos)){
			if(Btn_Retry.guiTexture.color.a >= 0.5f)
			{
			// Time scale is a global setting that survives a scene load, so it is reset to 1
			// before leaving a paused game.
			Time.timeScale = 1;
			// The Loading scene is given the current scene's name, so retry reloads the same scene
			// through it.
			Loading_RS.levelName=Application.loadedLevelName;
			Application.LoadLevel("Loading");
			}
		}

		if (Btn_Home.GetScreenRect ().Contains (Pos)){
			if(Btn_Home.guiTexture.color.a >= 0.5f)
			{
				HelpPopUp._popUpshown=true;
				Time.timeScale = 1;
				Loading_RS.levelName="Menu";
				Application.LoadLevel("Loading");
			}
		}

		// Only arms the panel. The dismissal itself happens in ButtonEventUp.
		if(Panel_Task.GetScreenRect().Contains(Pos)){
			
			Is_Panel_Task = true;
			
		}

		// The end-panel buttons have no alpha or page check. A press sets the armed flag and dims
		// the button to 0.2 alpha as a pressed look, and the release restores 0.5.
		if(Btn_Retry_LF.GetScreenRect().Contains(Pos)){
			GameManagerNew.Instance.btnClick = UiPage.IngamePage;
			Is_Btn_Retry_LF = true;
			Btn_Retry_LF.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.2f); 
		}
		if(Btn_Home_LF.GetScreenRect().Contains(Pos)){
			HelpPopUp._popUpshown=true;
			Is_Btn_Home_LF = true;
			Btn_Home_LF.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.2f); 
		}
		if(Btn_Retry_Lc.GetScreenRect().Contains(Pos)){
			GameManagerNew.Instance.btnClick = UiPage.IngamePage;
			Is_Btn_Retry_Lc = true;
			Btn_Retry_Lc.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.2f); 
		}
		if(Btn_Home_Lc.GetScreenRect().Contains(Pos)){
			HelpPopUp._popUpshown=true;
			Is_Btn_Home_Lc = true;
			Btn_Home_Lc.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.2f); 
		}
		// Share and rate act on the press. Their dimmed colour is reset on the next release.
		if (Btn_Share.GetScreenRect ().Contains (Pos)) {
			print ("Ingame Share Btn");
			Btn_Share.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.2f); 
			// Hands sharing over to GameConfigs2015.shareNew.
			GameConfigs2015.shareNew ();
		}
		if (Btn_RateUs.GetScreenRect ().Contains (Pos)) {
			// Opens a fixed web address through the platform.
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game&hl=en");
			print ("Ingame Rate Us Btn");
			Btn_RateUs.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.2f); 
		}
	}

	// Function to capture button up event.
	void ButtonEventUp (Vector3 Pos)
	{
		if(HelpPopUp._helpIsDisplayed)///Checking if tutorial is displayed or not.
		  return;
		// The help check repeats the early return above, so here only the press and release test
		// matters.
		if (Panel_Task.GetScreenRect ().Contains (Pos) && Is_Panel_Task && !HelpPopUp._helpIsDisplayed) {
			// From now on the pause button accepts presses.
			Is_GameStarted = true;
			// TaskOut is called only for City_Theme or Forest_Final. Any other scene name skips it
			// but still starts the game and shows the joysticks.
			if (Application.loadedLevelName == "City_Theme") {
				MissionsTask.GetComponent<CityTaskScript>().TaskOut();

			}
			else if (Application.loadedLevelName == "Forest_Final") {

				MissionsTask.GetComponent<ForestTaskScript>().TaskOut();
			}
			// Brings the first two joystick textures up to a quarter alpha once the mission panel
			// has been dismissed.
			iTween.FadeTo(Btn_JoyStic1.gameObject,iTween.Hash("alpha",0.25,"time",0.2,"delay",0.5,"easetype",iTween.EaseType.linear));
					iTween.FadeTo(Btn_JoyStic2.gameObject,iTween.Hash("alpha",0.25,"time",0.2,"delay",0.5,"easetype",iTween.EaseType.linear));
		}
		// Cleared on every release, whether or not it landed on the panel.
		Is_Panel_Task = false;

		#region Level Faile
		if (Btn_Retry_LF.GetScreenRect ().Contains (Pos) && Is_Btn_Retry_LF) {
			// A fail-panel retry goes straight to the Menu scene with the retry flag set, not
			// through the Loading scene.
			MenuScript.retryBtnPress = true;
			Application.LoadLevel ("Menu");

		}
		if (Btn_Home_LF.GetScreenRect ().Contains (Pos) && Is_Btn_Home_LF) {
			HelpPopUp._popUpshown=true;
			Loading_RS.levelName="Menu";
			Application.LoadLevel("Loading");
		}

		// Armed flags and colours are reset on every release, so a press that slides off a button
		// cancels it.
		Is_Btn_Retry_LF = false;
		Btn_Retry_LF.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.5f); 

		Is_Btn_Home_LF = false;
		Btn_Home_LF.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.5f); 

		#endregion
		
		#region Level Complete
		// The complete-panel retry advances to the next level while the current one is below the
		// cap, which is 25 for City and 10 for Forest.
		if (Btn_Retry_Lc.GetScreenRect ().Contains (Pos) && Is_Btn_Retry_Lc) {
			
			if(Application.loadedLevelName == "City_Theme")
			{
				// At or above the cap, the Loading target is set to Menu and the current scene is
				// reloaded by its index.
				if(CityTaskScript.myScript.CurrentLevel >= 25){			
					Loading_RS.levelName = "Menu";
					Application.LoadLevel(Application.loadedLevel);
				}else{
					MenuScript.retryBtnPress = true;
					// Stores the next level before going to Menu. For example, CurrentLevel 7
					// stores 8 in Current1Level.
					PlayerPrefs.SetInt(MyGameprefs.Current1Level,CityTaskScript.myScript.CurrentLevel +1);	
					Application.LoadLevel ("Menu");							
				}

				
			}else{
				
				if(ForestTaskScript.myScript.CurrentLevel >= 10){		
					Loading_RS.levelName = "Menu";
					Application.LoadLevel(Application.loadedLevel);
				}else{
					MenuScript.retryBtnPress = true;
					// This is the Forest form of the same step, written to Current2Level. For
					// example, CurrentLevel 4 stores 5.
					PlayerPrefs.SetInt(MyGameprefs.Current2Level,ForestTaskScript.myScript.CurrentLevel +1);	
					Application.LoadLevel ("Menu");							
				}
				
			}

		}

		if (Btn_Home_Lc.GetScreenRect ().Contains (Pos) && Is_Btn_Home_Lc) {
			HelpPopUp._popUpshown=true;
			Loading_RS.levelName="Menu";
			Application.LoadLevel("Loading");
		}
		Is_Btn_Retry_Lc = false;
		Btn_Retry_Lc.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.5f); 
		Is_Btn_Home_Lc = false;
		Btn_Home_Lc.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.5f); 
		
		Btn_Share.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f); 
		Btn_RateUs.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f); 
		#endregion
		
	}

	#region Pause Functions

	/// <summary>
	/// All pause fades use the same 0.2 s length. The menu items come in 0.1 s apart, from the
	/// title at 0.1 s to Btn_Mg at 0.5 s, while the controls vanish at once.
	/// </summary>
	void PauseIn ()
	{

		iTween.FadeTo (Btn_Pause.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));

		
		iTween.FadeTo (BlackPNG.gameObject, iTween.Hash ("alpha", 0.25, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));

		iTween.FadeTo (PausePanel.gameObject, iTween.Hash ("alpha", 0.5, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (TtlPause.gameObject, iTween.Hash ("alpha", 0.5, "time", 0.2, "delay", 0.1, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (Btn_Resume.gameObject, iTween.Hash ("alpha", 0.5, "time", 0.2, "delay", 0.2, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (Btn_Retry.gameObject, iTween.Hash ("alpha", 0.5, "time", 0.2, "delay", 0.3, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (Btn_Home.gameObject, iTween.Hash ("alpha", 0.5, "time", 0.2, "delay", 0.4, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (Btn_Mg.gameObject, iTween.Hash ("alpha", 0.5, "time", 0.2, "delay", 0.5, "easetype", iTween.EaseType.linear));
		
		iTween.FadeTo (Btn_JoyStic1.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (Btn_Jump.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (Btn_JoyStic2.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (Btn_JoyStic3.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (Btn_JoyStic4.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
		
	}
	
	/// <summary>
	/// This is the mirror of PauseIn. The pause items leave in reverse order, and the joysticks and
	/// the jump button come back only after the 0.5 s delay.
	/// </summary>
	void PauseOut ()
	{
		// A resume within a second of the pause must not be frozen by the pause's pending TimeOff.
		CancelInvoke ("TimeOff");

		iTween.FadeTo (Btn_Pause.gameObject, iTween.Hash ("alpha", 0.5, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));

		
		iTween.FadeTo (BlackPNG.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0.5, "easetype", iTween.EaseType.linear));

		iTween.FadeTo (PausePanel.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0.5, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (TtlPause.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0.4, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (Btn_Resume.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0.3, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (Btn_Retry.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0.2, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (Btn_Home.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0.1, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (Btn_Mg.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0 , "easetype", iTween.EaseType.linear));
		
		iTween.FadeTo (Btn_JoyStic1.gameObject, iTween.Hash ("alpha", 0.5, "time", 0.2, "delay", 0.5, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (Btn_Jump.gameObject, iTween.Hash ("alpha", 0.5, "time", 0.2, "delay", 0.5, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (Btn_JoyStic2.gameObject, iTween.Hash ("alpha", 0.5, "time", 0.2, "delay", 0.5, "easetype", iTween.EaseType.linear));
		// The third and fourth joystick textures return to a quarter alpha, while the others
		// return to half.
		iTween.FadeTo (Btn_JoyStic3.gameObject, iTween.Hash ("alpha", 0.25, "time", 0.2, "delay", 0.5, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (Btn_JoyStic4.gameObject, iTween.Hash ("alpha", 0.25, "time", 0.2, "delay", 0.5, "easetype", iTween.EaseType.linear));
		
	}

	#endregion
	// Function to Stop Game
	void TimeOff ()
	{
		// With time scale at 0, scaled timers stop too, so Invoke calls and scaled iTween tweens
		// wait until it returns to 1.
		Time.timeScale = 0;
	}

	#region Level Complete Function

	public void LevelCompleteIn ()
	{
		// Switching to the complete page stops Escape from toggling pause and blocks the pause
		// button.
		GameManagerNew.Instance.btnClick = UiPage.LevelCompletePage;
		Sound_LevelComp.audio.Play ();

		if (Application.loadedLevelName == "City_Theme") {
			// The dino is made idle through DinoController in City_Theme and through DinoCtrl_F
			// otherwise.
			DinoController.myScript.MakeIdle ();
		} else {
			DinoCtrl_F.myScript.MakeIdle ();
		}

		iTween.FadeTo (PopUpLevelComplete.gameObject, iTween.Hash ("alpha", 1, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (Btn_Pause.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (Btn_JoyStic1.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (Btn_JoyStic2.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (Btn_JoyStic3.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (Btn_JoyStic4.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (Btn_Cam.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
		// Only the first two joystick objects are deactivated here. The others are only faded to
		// 0.
		Btn_JoyStic1.gameObject.SetActive (false);
		Btn_JoyStic2.gameObject.SetActive (false);
		// The HUD panels and texts are disabled outright, not faded.
		TimePanel.enabled = false;
		ScorePanel.enabled = false;
		TargetPanel.enabled = false;
		Text_Time.enabled = false ;
		Text_Score.enabled = false;
		Text_TargetCount.enabled = false;
		Text_TargetDone.enabled = false;
		// The popup stays for 2 s of scaled time before the full panel replaces it.
		Invoke ("LevelUpPopup", 2f);
	}

	public void LevelUpPopup ()
	{
		// Unlocks are saved before any of the panel is shown.
		CheckUnLocks ();

		iTween.FadeTo (PopUpLevelComplete.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (BlackPNG.gameObject, iTween.Hash ("alpha", 0.35, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));

		iTween.FadeTo (Panel_LC.gameObject, iTween.Hash ("alpha", 0.5, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
		// Slides in local position to y 0.8. The start position comes from the object's placement
		// in the scene.
		iTween.MoveTo (Ttl_LC.gameObject, iTween.Hash ("y", 0.8, "time", 0.25f, "islocal", true, "delay", 0.3, "easetype", iTween.EaseType.linear));
		// Stars3 is the only star texture faded in by this method.
		iTween.FadeTo (Stars3.gameObject, iTween.Hash ("alpha", 0.5, "time", 0.2, "delay", 0.3, "easetype", iTween.EaseType.linear));

		iTween.FadeTo (ScorePanle.gameObject, iTween.Hash ("alpha", 0.5, "time", 0.2, "delay", 0.5, "easetype", iTween.EaseType.linear));
		// The three panel texts slide to x 0.875 at 0.7, 0.9 and 1.1 s. Only the score text gets
		// its value here, copied from the in-game score text.
		iTween.MoveTo (Text_Score_Lc.gameObject, iTween.Hash ("x", 0.875, "time", 0.25f, "islocal", true, "delay", 0.7, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (Text_Time_Lc.gameObject, iTween.Hash ("x", 0.875, "time", 0.25f, "islocal", true, "delay", 0.9, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (Text_Total_Lc.gameObject, iTween.Hash ("x", 0.875, "time", 0.25f, "islocal", true, "delay", 1.1, "easetype", iTween.EaseType.linear));

		
		
		if (Application.loadedLevelName == "City_Theme") {
			Text_Score_Lc.text = DinoCollider.myScript.Text_ScoreInGame.text;
		} else {
			Text_Score_Lc.text = DinoCollider_F.myScript.Text_ScoreInGame.text;
		}
		
		// The button animators start at 1.2 s, after the 0.8 to 1.4 s slides of the side buttons
		// have begun.
		Invoke ("LCBtnsAnimIn", 1.2f);
		
		iTween.MoveTo (Btn_Fb.gameObject, iTween.Hash ("x", 0.02, "time", 0.25f, "islocal", true, "delay", 0.8, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (Btn_Wtsap.gameObject, iTween.Hash ("x", 0.02, "time", 0.25f, "islocal", true, "delay", 1, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (Btn_Fbm.gameObject, iTween.Hash ("x", 0.02, "time", 0.25f, "islocal", true, "delay", 1.2, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (Btn_Tw.gameObject, iTween.Hash ("x", 0.02, "time", 0.25f, "islocal", true, "delay", 1.4, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (Btn_Share.gameObject, iTween.Hash ("x", 0.02, "time", 0.25f, "islocal", true, "delay", 0.8, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (Btn_RateUs.gameObject, iTween.Hash ("x", 0.02, "time", 0.25f, "islocal", true, "delay", 0.8, "easetype", iTween.EaseType.linear));

		// The complete-page actions run at 0.9 s, while the panel is still animating in.
		Invoke ("levelCompleteAd", 0.9f);
	}




	void levelCompleteAd ()
	{
		// Passes the complete-page constant to gameConfigs.mee.runActions. What those actions are
		// is defined in gameConfigs.
		gameConfigs.mee.runActions (gameConfigs.LEVELCOMPLETE_page);
		print ("Level Complete Ad Here");
		
	}
	void levelFailAd ()
	{

		gameConfigs.mee.runActions (gameConfigs.LEVELFAIL_page);
	}
	void LCBtnsAnimIn ()
	{
		
		// Sets the PlayCount parameter to 1 on each button's Animator, which must be present on
		// the object. The fail panel's out step sets the same parameter to 2.
		Btn_Retry_Lc.gameObject.GetComponent<Animator> ().SetInteger ("PlayCount", 1);
		Btn_Home_Lc.gameObject.GetComponent<Animator> ().SetInteger ("PlayCount", 1);
		Btn_Mg_LC.gameObject.GetComponent<Animator> ().SetInteger ("PlayCount", 1);
		
	}
	#endregion

	#region Level Failed Function
	
	public void LevelFailIn ()
	{
		// Like LevelCompleteIn, this switches the page, idles the dino, hides the controls and
		// HUD, and shows a popup for 2 s before the panel.
		GameManagerNew.Instance.btnClick = UiPage.LevelFailPage;
		Sound_LevelFail.audio.Play ();

		if (Application.loadedLevelName == "City_Theme") {
			DinoController.myScript.MakeIdle();
		}else{
			DinoCtrl_F.myScript.MakeIdle();
		}

		iTween.FadeTo (PopUpLevelFail.gameObject, iTween.Hash ("alpha", 1, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (Btn_Pause.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (Btn_JoyStic1.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (Btn_JoyStic2.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (Btn_JoyStic3.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (Btn_JoyStic4.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (Btn_Cam.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));

		Btn_JoyStic1.gameObject.SetActive (false);
		// Unlike the complete path, the jump button object is also deactivated here.
		Btn_Jump.gameObject.SetActive (false);
		Btn_JoyStic2.gameObject.SetActive (false);
		TimePanel.enabled = false;
		ScorePanel.enabled = false;
		TargetPanel.enabled = false;
		Text_Time.enabled = false ;
		Text_Score.enabled = false;
		Text_TargetCount.enabled = false;
		Text_TargetDone.enabled = false;
		Invoke ("LevelFailPopUp", 2f);
	}

	public void LevelFailPopUp ()
	{
		iTween.FadeTo (PopUpLevelFail.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
		
		iTween.FadeTo (BlackPNG.gameObject, iTween.Hash ("alpha", 0.25, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
		
		// The fail panel appears with stars and a title, but no score and no unlock check.
		iTween.FadeTo (Panel_Lf.gameObject, iTween.Hash ("alpha", 0.5, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));

		iTween.FadeTo (StarsAll.gameObject, iTween.Hash ("alpha",0.5,"time",0.2,"delay",0.3,"easetype",iTween.EaseType.linear));
		iTween.MoveTo (Ttl_Lf.gameObject, iTween.Hash ("y", 0.8, "time", 0.25f, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.linear));
		
		// The buttons and the fail-page actions both start 0.7 s after the panel appears.
		Invoke ("LFBtnsAnimIn", 0.7f);
		
		Invoke ("levelFailAd", 0.7f);
	}

	private void LFBtnsAnimIn ()
	{
		
		Btn_Retry_LF.gameObject.GetComponent<Animator> ().SetInteger ("PlayCount", 1);
		Btn_Home_LF.gameObject.GetComponent<Animator> ().SetInteger ("PlayCount", 1);
		Btn_Mg_LF.gameObject.GetComponent<Animator> ().SetInteger ("PlayCount", 1);
		
	}

	/// <summary>
	/// Sets PlayCount to 2 on the same three Animators that LFBtnsAnimIn sets to 1.
	/// </summary>
	void LFBtnsAnimOut ()
	{
		Btn_Retry_LF.gameObject.GetComponent<Animator> ().SetInteger ("PlayCount", 2);
		Btn_Home_LF.gameObject.GetComponent<Animator> ().SetInteger ("PlayCount", 2);
		Btn_Mg_LF.gameObject.GetComponent<Animator> ().SetInteger ("PlayCount", 2);
		
	}
	
	
	
	#endregion
	
	/// <summary>
	/// The time-up screen reuses the fail panel, its buttons and its page, so retry, home and
	/// Escape act as on a failure. No unlock check is made here.
	/// </summary>
	public void TimesUpIn ()
	{
		GameManagerNew.Instance.btnClick = UiPage.LevelFailPage;
		Sound_TimeUp.audio.Play ();

		if (Application.loadedLevelName == "City_Theme") {
			// The score is copied before the panel appears. Text_Time_Lc is not moved here, so
			// only the score and total rows slide in.
			Text_Score_Lc.text = DinoCollider.myScript.Text_ScoreInGame.text;
		} else {
			Text_Score_Lc.text = DinoCollider_F.myScript.Text_ScoreInGame.text;
		}
		iTween.FadeTo (Btn_Pause.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (Btn_JoyStic1.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (Btn_Jump.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (Btn_JoyStic2.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (Btn_JoyStic3.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (Btn_JoyStic4.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
		
		iTween.FadeTo (BlackPNG.gameObject, iTween.Hash ("alpha", 0.25, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
		
		iTween.FadeTo (Panel_Lf.gameObject, iTween.Hash ("alpha", 0.5, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (Ttl_TimesUp.gameObject, iTween.Hash ("y", 0.8, "time", 0.25f, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.linear));
		
		// The score panel is moved up to y 0.6 here, and the score and total texts are placed at y
		// 0.675 and 0.625 to sit on it.
		iTween.MoveTo (ScorePanle.gameObject, iTween.Hash ("y", 0.6, "time", 0.25f, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (ScorePanle.gameObject, iTween.Hash ("alpha", 0.5, "time", 0.2, "delay", 0.5, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (Text_Score_Lc.gameObject, iTween.Hash ("x", 0.875, "y", 0.675, "time", 0.25f, "islocal", true, "delay", 0.7, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (Text_Total_Lc.gameObject, iTween.Hash ("x", 0.875, "y", 0.625, "time", 0.25f, "islocal", true, "delay", 1.1, "easetype", iTween.EaseType.linear));
		
		// The time-up screen skips the popup stage, so its buttons and the fail-page actions
		// follow 0.7 s after this call.
		Invoke ("LFBtnsAnimIn", 0.7f);
		
		Invoke ("levelFailAd", 0.7f);
	}
	#region Functions Called

	/// <summary>
	/// The unlock count is raised only when the finished level is not below it. The new value is
	/// the stored current level plus one. Example: Current1Level 3 and UnLckLevels1 3 give
	/// UnLckLevels1 4. Replaying an older level leaves it as it is.
	/// </summary>
	void CheckUnLocks ()
	{
		
		if (Application.loadedLevelName == "City_Theme") {
			// The check uses the task script's level, but the stored value comes from the
			// Current1Level preference. The two only agree when that preference holds the level
			// just played.
			if(CityTaskScript.myScript.CurrentLevel >= PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1))
			{
			
				PlayerPrefs.SetInt(MyGameprefs.UnLckLevels1,PlayerPrefs.GetInt(MyGameprefs.Current1Level)+1);
				print (" " + CityTaskScript.myScript.CurrentLevel);
			}
			
			
		}else{
			if(ForestTaskScript.myScript.CurrentLevel >= PlayerPrefs.GetInt(MyGameprefs.UnLckLevels2))
			{
				// This is the Forest form of the same rule, using UnLckLevels2 and Current2Level.
				PlayerPrefs.SetInt(MyGameprefs.UnLckLevels2,PlayerPrefs.GetInt(MyGameprefs.Current2Level)+1);
				print (" " + ForestTaskScript.myScript.CurrentLevel);
			}
		}
	}
	#endregion
	

}
