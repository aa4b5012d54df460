/*
 * Sets up the mission for the saved level and drives the goal panel around it. Awake publishes the
 * instance through the static field so other scripts can reach it. TaskIn reloads the level, fades
 * in the panel and calls AssignTask, which writes the time limit into the shared game timer and
 * fills the per-target goal counts. TaskOut then hides every goal icon and label and calls
 * trayElements to show kills against those goals. Because the tray reads the Count_ fields, TaskIn
 * must run before TaskOut for a level, or the tray shows zero or leftover targets.
 */
using UnityEngine;

public class ForestTaskScript : MonoBehaviour
{
	/// <summary>
	/// Set in Awake to the instance that woke; if two instances exist, the one whose Awake runs
	/// last is the one other scripts reach.
	/// </summary>
	public static ForestTaskScript myScript;
	public GUITexture PanelTask;
	public GUITexture Ttl_missions;
	public GUITexture BlackPng;

	/// <summary>
	/// Level number 1 to 10 that picks the branch in AssignTask and the case in trayElements. Any
	/// other value, such as 0 when the saved key is absent, matches neither, so no goals are set
	/// and the cleared tray stays empty.
	/// </summary>
	public int CurrentLevel = 0;
	/// <summary>
	/// Required kills per target for the current level. AssignTask writes only the targets of that
	/// level; the rest keep 0 or whatever an earlier level on this instance left.
	/// </summary>
	public int Count_Stag, Count_Zebra, Count_Tree, Count_Sheep, Count_Prasaaurolophs,
	Count_Ankylosaurus, Count_Stegosaurus, Count_Apatosaurus, Count_Bear, Count_Cow;

	/// <summary>
	/// Goal icons. AssignTask shows them by setting alpha 0.5, and TaskOut hides them with alpha 0
	/// while leaving their objects active.
	/// </summary>
	public GUITexture Tex_Stag, Tex_Zebra, Tex_Tree, Tex_Sheep, Tex_Prasaaurolophs,
	Tex_Ankylosaurus, Tex_Stegosaurus, Tex_Apatosaurus, Tex_Bear, Tex_Cow;

	/// <summary>
	/// Goal labels. AssignTask activates them and writes the text, and Start sizes them to the
	/// screen.
	/// </summary>
	public GUIText Text_Stag, Text_Zebra, Text_Tree, Text_Sheep, Text_Prasaaurolophs,
	Text_Ankylosaurus, Text_Stegosaurus, Text_Apatosaurus, Text_Bear, Text_Cow;
	/// <summary>
	/// Time limit that AssignTask copies into GameTimerHandler.myScript.mf_LevelCompleteTimer. It
	/// ranges from 100 for level 1 to 300 for levels 5 and 10.
	/// </summary>
	public int LevelTime = 0;

	/// <summary>
	/// Sum of the level's Count_ values. For example, level 10 gives 5 Ankylosaurus + 5 Stegosaurus
	/// + 2 Apatosaurus + 5 Cow = 17.
	/// </summary>
	public int TargetCount = 0;
	public int TargetCountDone = 0;

	/// <summary>
	/// Tray icons. trayElements uses indices 0 to 4 for levels 1 to 5 and indices 5 to 9 for levels
	/// 6 to 10.
	/// </summary>
	public Texture2D[] targetsTextures = new Texture2D[10];
	/// <summary>
	/// Five tray slots, where slot i pairs trayCountValues[i] with trayTextures[i]. Five is the
	/// most targets any level uses (level 5).
	/// </summary>
	public GUIText[] trayCountValues = new GUIText[5];
	public GUITexture[] trayTextures = new GUITexture[5];

	void Awake ()
	{
		myScript = this;
	}
	// Use this for initialization
	void Start ()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, and no level branch handles 0.
		CurrentLevel = PlayerPrefs.GetInt (MyGameprefs.Current2Level);

		// Scales the labels to screen width with integer division. For example, a 1280 px wide
		// screen gives 1280 / 35 = 36.
		Text_Stag.fontSize = Screen.width / 35;
		Text_Zebra.fontSize = Screen.width / 35;
		Text_Tree.fontSize = Screen.width / 35;
		Text_Sheep.fontSize = Screen.width / 35;
		Text_Prasaaurolophs.fontSize = Screen.width / 35;
		Text_Ankylosaurus.fontSize = Screen.width / 35;
		Text_Stegosaurus.fontSize = Screen.width / 35;
		Text_Apatosaurus.fontSize = Screen.width / 35;
		Text_Bear.fontSize = Screen.width / 35;
		Text_Cow.fontSize = Screen.width / 35;

	}

	/// <summary>
	/// Shows the mission panel for the saved level and loads its goals. Call it before TaskOut so
	/// the targets the tray shows are current.
	/// </summary>
	public void TaskIn ()
	{
		// Blanks every tray icon first, because trayElements fills only the slots the level uses.
		// Going from level 5 (five slots) to level 6 (one slot) would otherwise leave four old
		// icons showing.
		for (int i=0; i<5; i++) {
			trayTextures [i].GetComponent<GUITexture> ().texture = null;
		}
		// The mission title fades in only when the tutorial popup is in its default state.
		if (HelpPopUp.btnClick == HelpPopUp.TutorialPopUp.defaultState) {
			Ttl_missions.gameObject.SetActive (true);
			Ttl_missions.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
		}
		// Reads the level again rather than trusting the value from Start, so a level saved after
		// Start is the one assigned.
		CurrentLevel = PlayerPrefs.GetInt (MyGameprefs.Current2Level);
		PanelTask.gameObject.SetActive (true);
		PanelTask.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
		BlackPng.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.4f);
		// Runs after CurrentLevel is refreshed, because AssignTask branches on it.
		AssignTask ();
		print ("This Task In");

	}

	/// <summary>
	/// Hides the goal display when play starts and then switches to the in-play tray.
	/// </summary>
	public void TaskOut ()
	{
		// Only alpha changes here, so AssignTask can show the same icons again by raising alpha
		// without reactivating anything.
		Tex_Stag.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0f);
		Tex_Zebra.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0f);
		Tex_Tree.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0f);
		Tex_Sheep.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0f);
		Tex_Prasaaurolophs.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0f);
		Tex_Ankylosaurus.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0f);
		Tex_Stegosaurus.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0f);
		Tex_Apatosaurus.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0f);
		Tex_Bear.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0f);
		Tex_Cow.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0f);

		// The labels are deactivated, so AssignTask shows them again by activating them.
		Text_Stag.gameObject.SetActive (false);
		Text_Zebra.gameObject.SetActive (false);
		Text_Tree.gameObject.SetActive (false);
		Text_Sheep.gameObject.SetActive (false);
		Text_Prasaaurolophs.gameObject.SetActive (false);
		Text_Ankylosaurus.gameObject.SetActive (false);
		Text_Stegosaurus.gameObject.SetActive (false);
		Text_Apatosaurus.gameObject.SetActive (false);
		Text_Bear.gameObject.SetActive (false);
		Text_Cow.gameObject.SetActive (false);

		// The title and panel are deactivated, while the backdrop is only made transparent. TaskIn
		// activates them again.
		Ttl_missions.gameObject.SetActive (false);
		PanelTask.gameObject.SetActive (false);
		BlackPng.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0f);

		// Runs last, after the goal display is hidden, so the tray replaces it.
		trayElements ();
	}

	/// <summary>
	/// Writes "kills / target" into the tray for each target of the current level. Kills come from
	/// DinoCollider_F.myScript and targets from this script's Count_ fields.
	/// </summary>
	public void trayElements ()
	{

		switch (CurrentLevel) {
		case 1:
			// The leading "" makes + build a string. For example, 2 stags killed against
			// Count_Stag 3 shows "2 / 3".
			trayCountValues [0].guiText.text = "" + DinoCollider_F.myScript.Count_Stag + " / " + Count_Stag;
			trayTextures [0].GetComponent<GUITexture> ().texture = targetsTextures [0];
			break;
		case 2:
			trayCountValues [0].guiText.text = "" + DinoCollider_F.myScript.Count_Stag + " / " + Count_Stag;
			trayCountValues [1].guiText.text = "" + DinoCollider_F.myScript.Count_Zebra + " / " + Count_Zebra;
			
			trayTextures [0].GetComponent<GUITexture> ().texture = targetsTextures [0];
			trayTextures [1].GetComponent<GUITexture> ().texture = targetsTextures [1];
			break;
		case 3:
			trayCountValues [0].guiText.text = "" + DinoCollider_F.myScript.Count_Stag + " / " + Count_Stag;
			trayCountValues [1].guiText.text = "" + DinoCollider_F.myScript.Count_Zebra + " / " + Count_Zebra;
			trayCountValues [2].guiText.text = "" + DinoCollider_F.myScript.Count_Tree + " / " + Count_Tree;

			trayTextures [0].GetComponent<GUITexture> ().texture = targetsTextures [0];
			trayTextures [1].GetComponent<GUITexture> ().texture = targetsTextures [1];
			trayTextures [2].GetComponent<GUITexture> ().texture = targetsTextures [2];
			break;
		case 4:
			trayCountValues [0].guiText.text = "" + DinoCollider_F.myScript.Count_Stag + " / " + Count_Stag;
			trayCountValues [1].guiText.text = "" + DinoCollider_F.myScript.Count_Zebra + " / " + Count_Zebra;
			trayCountValues [2].guiText.text = "" + DinoCollider_F.myScript.Count_Tree + " / " + Count_Tree;
			trayCountValues [3].guiText.text = "" + DinoCollider_F.myScript.Count_Sheep + " / " + Count_Sheep;
			
			trayTextures [0].GetComponent<GUITexture> ().texture = targetsTextures [0];
			trayTextures [1].GetComponent<GUITexture> ().texture = targetsTextures [1];
			trayTextures [2].GetComponent<GUITexture> ().texture = targetsTextures [2];
			trayTextures [3].GetComponent<GUITexture> ().texture = targetsTextures [3];
			break;
		case 5:
			trayCountValues [0].guiText.text = "" + DinoCollider_F.myScript.Count_Stag + " / " + Count_Stag;
			trayCountValues [1].guiText.text = "" + DinoCollider_F.myScript.Count_Zebra + " / " + Count_Zebra;
			trayCountValues [2].guiText.text = "" + DinoCollider_F.myScript.Count_Tree + " / " + Count_Tree;
			trayCountValues [3].guiText.text = "" + DinoCollider_F.myScript.Count_Sheep + " / " + Count_Sheep;
			trayCountValues [4].guiText.text = "" + DinoCollider_F.myScript.Count_Prasaaurolophs + " / " + Count_Prasaaurolophs;

			trayTextures [0].GetComponent<GUITexture> ().texture = targetsTextures [0];
			trayTextures [1].GetComponent<GUITexture> ().texture = targetsTextures [1];
			trayTextures [2].GetComponent<GUITexture> ().texture = targetsTextures [2];
			trayTextures [3].GetComponent<GUITexture> ().texture = targetsTextures [3];
			trayTextures [4].GetComponent<GUITexture> ().texture = targetsTextures [4];
			break;
		// Dinosaur levels restart at slot 0 but take their icons from index 5 onward.
		case 6:
			trayCountValues [0].guiText.text = "" + DinoCollider_F.myScript.Count_Ankylosaurus + " / " + Count_Ankylosaurus;

			trayTextures [0].GetComponent<GUITexture> ().texture = targetsTextures [5];
			break;
		case 7:
			trayCountValues [0].guiText.text = "" + DinoCollider_F.myScript.Count_Ankylosaurus + " / " + Count_Ankylosaurus;
			trayCountValues [1].guiText.text = "" + DinoCollider_F.myScript.Count_Stegosaurus + " / " + Count_Stegosaurus;

			trayTextures [0].GetComponent<GUITexture> ().texture = targetsTextures [5];
			trayTextures [1].GetComponent<GUITexture> ().texture = targetsTextures [6];
			break;
		case 8:
			trayCountValues [0].guiText.text = "" + DinoCollider_F.myScript.Count_Ankylosaurus + " / " + Count_Ankylosaurus;
			trayCountValues [1].guiText.text = "" + DinoCollider_F.myScript.Count_Stegosaurus + " / " + Count_Stegosaurus;
			trayCountValues [2].guiText.text = "" + DinoCollider_F.myScript.Count_Apatosaurus + " / " + Count_Apatosaurus;

			trayTextures [0].GetComponent<GUITexture> ().texture = targetsTextures [5];
			trayTextures [1].GetComponent<GUITexture> ().texture = targetsTextures [6];
			trayTextures [2].GetComponent<GUITexture> ().texture = targetsTextures [7];
			break;
		case 9:
			trayCountValues [0].guiText.text = "" + DinoCollider_F.myScript.Count_Ankylosaurus + " / " + Count_Ankylosaurus;
			trayCountValues [1].guiText.text = "" + DinoCollider_F.myScript.Count_Stegosaurus + " / " + Count_Stegosaurus;
			trayCountValues [2].guiText.text = "" + DinoCollider_F.myScript.Count_Apatosaurus + " / " + Count_Apatosaurus;
			trayCountValues [3].guiText.text = "" + DinoCollider_F.myScript.Count_Bear + " / " + Count_Bear;

			trayTextures [0].GetComponent<GUITexture> ().texture = targetsTextures [5];
			trayTextures [1].GetComponent<GUITexture> ().texture = targetsTextures [6];
			trayTextures [2].GetComponent<GUITexture> ().texture = targetsTextures [7];
			trayTextures [3].GetComponent<GUITexture> ().texture = targetsTextures [8];
			break;
		case 10:
			trayCountValues [0].guiText.text = "" + DinoCollider_F.myScript.Count_Ankylosaurus + " / " + Count_Ankylosaurus;
			trayCountValues [1].guiText.text = "" + DinoCollider_F.myScript.Count_Stegosaurus + " / " + Count_Stegosaurus;
			trayCountValues [2].guiText.text = "" + DinoCollider_F.myScript.Count_Apatosaurus + " / " + Count_Apatosaurus;
			trayCountValues [3].guiText.text = "" + DinoCollider_F.myScript.Count_Cow + " / " + Count_Cow;

			trayTextures [0].GetComponent<GUITexture> ().texture = targetsTextures [5];
			trayTextures [1].GetComponent<GUITexture> ().texture = targetsTextures [6];
			trayTextures [2].GetComponent<GUITexture> ().texture = targetsTextures [7];
			trayTextures [3].GetComponent<GUITexture> ().texture = targetsTextures [9];
			break;
		}

	}

	/// <summary>
	/// Sets the time limit, per-target counts and TargetCount for CurrentLevel, and writes the goal
	/// labels. Each level branch follows the same order: timer, counts, visuals, total.
	/// </summary>
	private void AssignTask ()
	{
		print ("This is Assign Task");
		if (CurrentLevel == 1) {
			LevelTime = 100;
			// The level timer is pushed into GameTimerHandler here, so its singleton must already
			// exist when TaskIn runs.
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;
			Count_Stag = 3;
			// Goal icons and text appear only outside the tutorial. Time, counts and TargetCount
			// are set in every case.
			if (HelpPopUp.btnClick == HelpPopUp.TutorialPopUp.defaultState) {
				Tex_Stag.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Text_Stag.gameObject.SetActive (true);
				Text_Stag.text = "Kill " + Count_Stag + "X Stags";
			}
			// TargetCount equals the sum of the level's counts, e.g. level 1: 3 stags = 3.
			TargetCount = 3;
		} else if (CurrentLevel == 2) {
			LevelTime = 200;
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;
			Count_Stag = 3;
			Count_Zebra = 3;
			if (HelpPopUp.btnClick == HelpPopUp.TutorialPopUp.defaultState) {
				Tex_Stag.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_Zebra.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Text_Stag.gameObject.SetActive (true);
				Text_Stag.text = "Kill\n" + Count_Stag + "X Stags";
				Text_Zebra.gameObject.SetActive (true);
				Text_Zebra.text = "Kill\n" + Count_Zebra + "X Zebra";
			}
			TargetCount = 6;
		} else if (CurrentLevel == 3) {
			LevelTime = 240;
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;
			Count_Stag = 5;
			Count_Zebra = 2;
			Count_Tree = 2;
			if (HelpPopUp.btnClick == HelpPopUp.TutorialPopUp.defaultState) {
				Tex_Stag.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_Zebra.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_Tree.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Text_Stag.gameObject.SetActive (true);
				Text_Stag.text = "Kill\n" + Count_Stag + "X Stags";
				Text_Zebra.gameObject.SetActive (true);
				Text_Zebra.text = "Kill\n2X Zebra";
				Text_Tree.gameObject.SetActive (true);
				Text_Tree.text = "Kill\n2X Trees";
			}
			// 5 stags + 2 zebra + 2 trees = 9.
			TargetCount = 9;
		} else if (CurrentLevel == 4) {
			LevelTime = 240;
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;
			Count_Stag = 5;
			Count_Zebra = 2;
			Count_Tree = 2;
			Count_Sheep = 2;

			if (HelpPopUp.btnClick == HelpPopUp.TutorialPopUp.defaultState) {
				Tex_Stag.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_Zebra.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_Tree.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_Sheep.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Text_Stag.gameObject.SetActive (true);
				Text_Stag.text = "Kill\n5X Stags";
				Text_Zebra.gameObject.SetActive (true);
				Text_Zebra.text = "Kill\n2X Zebra";
				Text_Tree.gameObject.SetActive (true);
				Text_Tree.text = "Kill\n2X Trees";
				Text_Sheep.gameObject.SetActive (true);
				Text_Sheep.text = "Kill\n2X Sheep";
			}
			// 5 + 2 + 2 + 2 sheep = 11.
			TargetCount = 11;
		} else if (CurrentLevel == 5) {
			LevelTime = 300;
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;
			Count_Stag = 5;
			Count_Zebra = 2;
			Count_Tree = 2;
			Count_Sheep = 2;
			Count_Prasaaurolophs = 3;

			if (HelpPopUp.btnClick == HelpPopUp.TutorialPopUp.defaultState) {
				Tex_Stag.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_Zebra.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_Tree.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_Sheep.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_Prasaaurolophs.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Text_Stag.gameObject.SetActive (true);
				Text_Stag.text = "Kill\n5X Stags";
				Text_Zebra.gameObject.SetActive (true);
				Text_Zebra.text = "Kill\n2X Zebra";
				Text_Tree.gameObject.SetActive (true);
				Text_Tree.text = "Kill\n2X Trees";
				Text_Sheep.gameObject.SetActive (true);
				Text_Sheep.text = "Kill\n2X Sheep";
				Text_Prasaaurolophs.gameObject.SetActive (true);
				Text_Prasaaurolophs.text = "Kill\n3X Prasaaurolophs";
			}
			// 5 + 2 + 2 + 2 + 3 Prasaaurolophs = 14.
			TargetCount = 14;
			print ("This is 5th Mission");
		} else if (CurrentLevel == 6) {
			LevelTime = 180;
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;
			Count_Ankylosaurus = 5;

			if (HelpPopUp.btnClick == HelpPopUp.TutorialPopUp.defaultState) {
				Tex_Ankylosaurus.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Text_Ankylosaurus.gameObject.SetActive (true);
				Text_Ankylosaurus.text = "Kill\n5X Ankylosaurus";
			}
			// A single target, so the total equals Count_Ankylosaurus.
			TargetCount = 5;
		} else if (CurrentLevel == 7) {
			LevelTime = 180;
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;
			Count_Ankylosaurus = 5;
			Count_Stegosaurus = 5;

			if (HelpPopUp.btnClick == HelpPopUp.TutorialPopUp.defaultState) {
				Tex_Ankylosaurus.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_Stegosaurus.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Text_Ankylosaurus.gameObject.SetActive (true);
				Text_Ankylosaurus.text = "Kill\n5 X Ankylosaurus";
				Text_Stegosaurus.gameObject.SetActive (true);
				Text_Stegosaurus.text = "Kill\n5 X Stegosaurus";
			}
			// 5 Ankylosaurus + 5 Stegosaurus = 10.
			TargetCount = 10;
		} else if (CurrentLevel == 8) {
			LevelTime = 180;
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;
			Count_Ankylosaurus = 5;
			Count_Stegosaurus = 5;
			Count_Apatosaurus = 2;

			if (HelpPopUp.btnClick == HelpPopUp.TutorialPopUp.defaultState) {
				Tex_Ankylosaurus.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_Stegosaurus.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_Apatosaurus.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Text_Ankylosaurus.gameObject.SetActive (true);
				Text_Ankylosaurus.text = "Kill\n5 X Ankylosaurus";
				Text_Stegosaurus.gameObject.SetActive (true);
				Text_Stegosaurus.text = "Kill\n5 X Stegosaurus";
				Text_Apatosaurus.gameObject.SetActive (true);
				Text_Apatosaurus.text = "Kill\n2 X Apatosaurus";
			}
			// 5 + 5 + 2 Apatosaurus = 12.
			TargetCount = 12;
		} else if (CurrentLevel == 9) {
			LevelTime = 240;
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;
			Count_Ankylosaurus = 5;
			Count_Stegosaurus = 5;
			Count_Apatosaurus = 2;
			Count_Bear = 2;

			if (HelpPopUp.btnClick == HelpPopUp.TutorialPopUp.defaultState) {
				Tex_Ankylosaurus.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_Stegosaurus.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_Apatosaurus.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_Bear.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Text_Ankylosaurus.gameObject.SetActive (true);
				Text_Ankylosaurus.text = "Kill\n5 X Ankylosaurus";
				Text_Stegosaurus.gameObject.SetActive (true);
				Text_Stegosaurus.text = "Kill\n5 X Stegosaurus";
				Text_Apatosaurus.gameObject.SetActive (true);
				Text_Apatosaurus.text = "Kill\n2 X Apatosaurus";
				Text_Bear.gameObject.SetActive (true);
				Text_Bear.text = "Kill\n2 X Bear";
			}
			// 5 + 5 + 2 + 2 Bear = 14.
			TargetCount = 14;
		} else if (CurrentLevel == 10) {
			LevelTime = 300;
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;
			Count_Ankylosaurus = 5;
			Count_Stegosaurus = 5;
			Count_Apatosaurus = 2;
			Count_Cow = 5;

			if (HelpPopUp.btnClick == HelpPopUp.TutorialPopUp.defaultState) {
				Tex_Ankylosaurus.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_Stegosaurus.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_Apatosaurus.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_Cow.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Text_Ankylosaurus.gameObject.SetActive (true);
				Text_Ankylosaurus.text = "Kill\n5 X Ankylosaurus";
				Text_Stegosaurus.gameObject.SetActive (true);
				Text_Stegosaurus.text = "Kill\n5 X Stegosaurus";
				Text_Apatosaurus.gameObject.SetActive (true);
				Text_Apatosaurus.text = "Kill\n2 X Apatosaurus";
				Text_Cow.gameObject.SetActive (true);
				Text_Cow.text = "Kill\n5 X Cow";
			}
			TargetCount = 17;
		}
	}

}
