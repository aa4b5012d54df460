/*
 * Sets up the destruction goals of each city level and shows them on a mission panel and on a tray
 * of up to five icon-and-count slots. Start reads CurrentLevel from player preferences. TaskIn
 * clears the tray, shows the panel and calls AssignTask. AssignTask hands the level's time limit
 * to GameTimerHandler, writes the target counts and their sum, and ends by calling trayElements.
 * trayElements pairs each target with the running tally on DinoCollider.myScript and picks the
 * matching icon from targetsTextures. TaskOut hides the panel, title, backdrop, icons and captions
 * again.
 */
using UnityEngine;

public class CityTaskScript : MonoBehaviour {
	/// <summary>
	/// Each Awake assigns this static field, so with more than one instance the last to wake is the
	/// one other code reaches.
	/// </summary>
	public static CityTaskScript myScript;
	/// <summary>
	/// The mission panel object is activated by TaskIn at half alpha and deactivated by TaskOut.
	/// </summary>
	public GUITexture PanelTask;
	/// <summary>
	/// The title is activated only while HelpPopUp.btnClick is in its default state, but TaskOut
	/// deactivates it in every case.
	/// </summary>
	public GUITexture Ttl_missions;
	/// <summary>
	/// The backdrop object is never activated or deactivated in this class; it is shown and hidden
	/// by alpha alone.
	/// </summary>
	public GUITexture BlackPng;
	/// <summary>
	/// Valid values are 1 to 25. Any other value, including the 0 that a missing preference gives,
	/// matches no branch in AssignTask and no case in trayElements, so goals, timer and tray stay
	/// as they were.
	/// </summary>
	public int CurrentLevel;
	/// <summary>
	/// Target counts for each object type. AssignTask writes only the types the current level
	/// names, and a type it does not name keeps its earlier value; trayElements reads only the
	/// types of the current level.
	/// </summary>
	public int Count_Hydrant;
	public int Count_ElectrcBox;
	public int Count_Tree;
	public int Count_MailBox;
	public int Count_HouseTrailer;
	public int Count_Vehicles;
	public int Count_StreetLight;
	public int Count_People;
	public int Count_Dumpster;
	public int Count_Electricpole;
	/// <summary>
	/// Goal icons on the panel. AssignTask shows a level's icons with alpha 0.5, and TaskOut sets
	/// all ten to alpha 0 while their objects stay active.
	/// </summary>
	public GUITexture Tex_Hydrant;
	public GUITexture Tex_ElectrcBox;
	public GUITexture Tex_Tree;
	public GUITexture Tex_MailBox;
	public GUITexture Tex_HouseTrailer;
	public GUITexture Tex_Vehicles;
	public GUITexture Tex_StreetLight;
	public GUITexture Tex_People;
	public GUITexture Tex_Dumpster;
	public GUITexture Tex_Electricpole;
	/// <summary>
	/// Goal captions. AssignTask activates the level's captions and sets their text, TaskOut
	/// deactivates all ten, and Start sizes only the first five.
	/// </summary>
	public GUIText Text_Hydrant;
	public GUIText Text_ElectrcBox;
	public GUIText Text_Tree;
	public GUIText Text_MailBox;
	public GUIText Text_HouseTrailer;
	public GUIText Text_Vehicles;
	public GUIText Text_StreetLight;
	public GUIText Text_People;
	public GUIText Text_Dumpster;
	public GUIText Text_Electricpole;
	/// <summary>
	/// The level's time limit, which AssignTask copies into
	/// GameTimerHandler.myScript.mf_LevelCompleteTimer right after setting it.
	/// </summary>
	public int LevelTime;
	/// <summary>
	/// The sum of the level's target counts. For example, level 20 gives 5 + 5 + 7 + 10 = 27.
	/// AssignTask writes it as a literal, so a change to any one count in a branch needs a matching
	/// change here.
	/// </summary>
	public int TargetCount;
	public int TargetCountDone;
	/// <summary>
	/// Indices 0 to 4 are the hydrant, box, tree, mailbox and trailer icons. Indices 5 to 9 are the
	/// vehicle, street light, people, dumpster and electric pole icons, as used by trayElements.
	/// </summary>
	public Texture2D[] targetsTextures=new Texture2D[10]; //there we will be having the array of texture according to the image..

	/// <summary>
	/// Tray count texts, filled from index 0 upward by trayElements. A level with n goals writes
	/// slots 0 to n-1, so no level can have more than five goals.
	/// </summary>
	public GUIText[] trayCountValues = new GUIText[5];  //I have taken 5 tasks in maximum..
	/// <summary>
	/// Tray icons, paired with trayCountValues by index. TaskIn nulls all five before each
	/// assignment, and trayElements sets the ones the level uses.
	/// </summary>
	public GUITexture[] trayTextures = new GUITexture[5]; //array of textures...

	/// <summary>
	/// Awake runs before Start, so the static reference is set before Start uses it.
	/// </summary>
	void Awake ()
	{
		myScript = this;
	}
	// Use this for initialization
	void Start () {
		
		// Goes through the static reference, which Awake has already pointed at this instance, and
		// logs the count as it stands before Start's own work.
		print ("CityTaskScript.Count_Hydrant"+myScript.Count_Hydrant);
		// PlayerPrefs.GetInt returns 0 when the key is missing, and 0 matches no level.
		CurrentLevel = PlayerPrefs.GetInt (MyGameprefs.Current1Level);
		// The font size follows screen width by integer division. For example, 1280 / 35 = 36 with
		// the remainder dropped. Only these five captions are resized, and the vehicle-group
		// captions keep their own size.
		Text_Hydrant.fontSize = Screen.width / 35;
		Text_ElectrcBox.fontSize = Screen.width / 35;
		Text_Tree.fontSize = Screen.width / 35;
		Text_MailBox.fontSize = Screen.width / 35;
		Text_HouseTrailer.fontSize = Screen.width / 35;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Opens the mission panel for the current level. The tray is cleared first, then the title,
	/// panel and backdrop are shown, and AssignTask runs last so its call to trayElements refills
	/// the slots this method has just emptied.
	/// </summary>
	public void TaskIn()
	{

		// Every index from 0 to 4 is read, so trayTextures must hold five assigned entries.
		for(int i=0;i<5;i++){
			// Nulling all five first is needed because trayElements only writes the slots the
			// current level uses.
			trayTextures[i].GetComponent<GUITexture>().texture=null;
		}
		// The title, and in AssignTask the goal icons and captions, appear only in this help
		// state. The panel, backdrop, timer and tray are set either way.
		if (HelpPopUp.btnClick == HelpPopUp.TutorialPopUp.defaultState) {
			// Activating the title undoes the deactivation done by TaskOut.
			Ttl_missions.gameObject.SetActive (true);
			// Alpha 0.5 shows the title at the same tint the panel uses.
			Ttl_missions.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
		}
		// The panel is shown whatever the help state.
		PanelTask.gameObject.SetActive (true);
		PanelTask.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
		// Alpha 0.4 shows the backdrop slightly fainter than the panel, against alpha 0 in
		// TaskOut.
		BlackPng.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.4f);
		// Must follow the clearing loop: in the other order, the loop would null the icons that
		// trayElements has just set.
		AssignTask ();

	}

	/// <summary>
	/// Hides the mission display for any level: all ten icons by alpha 0, all ten captions by
	/// deactivation, the title and panel by deactivation, and the backdrop by alpha 0. Tray slots,
	/// target counts and the timer are left as they are.
	/// </summary>
	public void TaskOut()
	{
		print ("jordan");
		// The icons stay active and only turn invisible, so AssignTask shows them again by
		// resetting the alpha to 0.5.
		Tex_Hydrant.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0f);
		Tex_ElectrcBox.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0f);
		Tex_Tree.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0f);
		Tex_MailBox.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0f);
		Tex_HouseTrailer.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0f);
		Tex_Vehicles.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0f);
		Tex_StreetLight.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0f);
		Tex_People.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0f);
		Tex_Dumpster.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0f);
		Tex_Electricpole.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0f);
		// The texts are deactivated, so AssignTask shows them again by activating them.
		Text_Hydrant.gameObject.SetActive (false);
		Text_ElectrcBox.gameObject.SetActive (false);
		Text_Tree.gameObject.SetActive (false);
		Text_MailBox.gameObject.SetActive (false);
		Text_HouseTrailer.gameObject.SetActive (false);
		Text_Vehicles.gameObject.SetActive (false);
		Text_StreetLight.gameObject.SetActive (false);
		Text_People.gameObject.SetActive (false);
		Text_Dumpster.gameObject.SetActive (false);
		Text_Electricpole.gameObject.SetActive (false);
		// The title and panel are deactivated here, and TaskIn activates them again.
		Ttl_missions.gameObject.SetActive (false);
		PanelTask.gameObject.SetActive (false);
		// The backdrop stays active at alpha 0, matching the alpha-only showing in TaskIn.
		BlackPng.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0f);
	}

	/// <summary>
	/// Writes "tally / target" into each tray slot and sets its icon. For example, on level 2 with
	/// one hydrant and no box counted on DinoCollider, slot 0 reads "1 / 3" and slot 1 "0 / 2".
	/// Tallies come from DinoCollider.myScript and targets from this class, so AssignTask must
	/// already have written the Count_ fields. Slots the level does not use are not touched here.
	/// </summary>
	public void trayElements()
	{
		// A level outside 1 to 25 matches no case, and every slot keeps its current text and icon.
		switch (CurrentLevel) {

		// Levels 1 to 5 add one street-object goal per level in the order hydrant, box, tree,
		// mailbox, trailer, which uses targetsTextures indices 0 to 4 in the same order.
		case 1:
			// The leading empty string makes the whole expression a string concatenation. The
			// counts become text in the form "2 / 2" on level 1 once both hydrants are counted.
			trayCountValues [0].guiText.text = "" + DinoCollider.myScript.Count_Hydrant + " / "+ Count_Hydrant;

			// Slot 0 gets the hydrant icon, index 0 of targetsTextures.
			trayTextures[0].GetComponent<GUITexture>().texture=targetsTextures[0];

			break;

		case 2:
			// Level 2 widens the tray to two slots, hydrants then boxes, with targets 3 and 2 from
			// AssignTask.
			trayCountValues [0].guiText.text = "" + DinoCollider.myScript.Count_Hydrant + " / "+ Count_Hydrant;
			trayCountValues [1].guiText.text = "" + DinoCollider.myScript.Count_ElectroBox + " / "+ Count_ElectrcBox;

			trayTextures[0].GetComponent<GUITexture>().texture=targetsTextures[0];
			trayTextures[1].GetComponent<GUITexture>().texture=targetsTextures[1];
			break;

		// Level 3 adds trees in slot 2 with icon index 2.
		case 3:
			trayCountValues [0].guiText.text = ""+DinoCollider.myScript.Count_Hydrant +" / "+ Count_Hydrant;
			trayCountValues [1].guiText.text = "" + DinoCollider.myScript.Count_ElectroBox + " / "+ Count_ElectrcBox;
			trayCountValues [2].guiText.text = "" + DinoCollider.myScript.Count_Tree + " / "+ Count_Tree;

			trayTextures[0].GetComponent<GUITexture>().texture=targetsTextures[0];
			trayTextures[1].GetComponent<GUITexture>().texture=targetsTextures[1];
			trayTextures[2].GetComponent<GUITexture>().texture=targetsTextures[2];
			break;

		// Level 4 adds mailboxes in slot 3 with icon index 3.
		case 4:
			trayCountValues [0].guiText.text = ""+DinoCollider.myScript.Count_Hydrant +" / "+ Count_Hydrant;
			trayCountValues [1].guiText.text = "" + DinoCollider.myScript.Count_ElectroBox + " / "+ Count_ElectrcBox;
			trayCountValues [2].guiText.text = "" + DinoCollider.myScript.Count_Tree + " / "+ Count_Tree;
			trayCountValues [3].guiText.text = "" + DinoCollider.myScript.Count_MailBox + " / "+ Count_MailBox;

			trayTextures[0].GetComponent<GUITexture>().texture=targetsTextures[0];
			trayTextures[1].GetComponent<GUITexture>().texture=targetsTextures[1];
			trayTextures[2].GetComponent<GUITexture>().texture=targetsTextures[2];
			trayTextures[3].GetComponent<GUITexture>().texture=targetsTextures[3];
			break;

		// Levels 5 and 15 are the only cases that fill slot 4, the last slot of both five-entry
		// arrays.
		case 5:
			trayCountValues [0].guiText.text = ""+DinoCollider.myScript.Count_Hydrant +" / "+ Count_Hydrant;
			trayCountValues [1].guiText.text = "" + DinoCollider.myScript.Count_ElectroBox + " / "+ Count_ElectrcBox;
			trayCountValues [2].guiText.text = "" + DinoCollider.myScript.Count_Tree + " / "+ Count_Tree;
			trayCountValues [3].guiText.text = "" + DinoCollider.myScript.Count_MailBox + " / "+ Count_MailBox;
			trayCountValues [4].guiText.text = "" + DinoCollider.myScript.Count_HouserTrailer + " / "+ Count_HouseTrailer;

			trayTextures[0].GetComponent<GUITexture>().texture=targetsTextures[0];
			trayTextures[1].GetComponent<GUITexture>().texture=targetsTextures[1];
			trayTextures[2].GetComponent<GUITexture>().texture=targetsTextures[2];
			trayTextures[3].GetComponent<GUITexture>().texture=targetsTextures[3];
			// The trailer icon is index 4, the last entry of the first icon group.
			trayTextures[4].GetComponent<GUITexture>().texture=targetsTextures[4];
			break;

		// Levels 6 to 10 use the second icon group. Slot 0 shows vehicles with icon index 5, and
		// later slots add street lights (6), people (7) and then dumpsters (8) or electric poles
		// (9).
		case 6:
			trayCountValues [0].guiText.text = ""+DinoCollider.myScript.Count_Vehicles +" / "+ Count_Vehicles;

			// The vehicle icon goes into slot 0 because these levels have no hydrant goal.
			trayTextures[0].GetComponent<GUITexture>().texture=targetsTextures[5];
			break;

		case 7:
			trayCountValues [0].guiText.text = ""+DinoCollider.myScript.Count_Vehicles +" / "+ Count_Vehicles;
			// Street lights fill slot 1 with icon index 6.
			trayCountValues [1].guiText.text = ""+DinoCollider.myScript.Count_Streetlight + " / "+Count_StreetLight;


			trayTextures[0].GetComponent<GUITexture>().texture=targetsTextures[5];
			trayTextures[1].GetComponent<GUITexture>().texture=targetsTextures[6];
			break;

		// Level 8 adds people in slot 2 with icon index 7.
		case 8:
			trayCountValues [0].guiText.text = ""+DinoCollider.myScript.Count_Vehicles +" / "+ Count_Vehicles;
			trayCountValues [1].guiText.text = ""+DinoCollider.myScript.Count_Streetlight + " / "+Count_StreetLight;
			trayCountValues [2].guiText.text = ""+DinoCollider.myScript.Count_People + " / "+Count_People;

			trayTextures[0].GetComponent<GUITexture>().texture=targetsTextures[5];
			trayTextures[1].GetComponent<GUITexture>().texture=targetsTextures[6];
			trayTextures[2].GetComponent<GUITexture>().texture=targetsTextures[7];
			break;
		// Level 9 adds dumpsters in slot 3 with icon index 8.
		case 9:
			trayCountValues [0].guiText.text = ""+DinoCollider.myScript.Count_Vehicles +" / "+ Count_Vehicles;
			trayCountValues [1].guiText.text = ""+DinoCollider.myScript.Count_Streetlight + " / "+Count_StreetLight;
			trayCountValues [2].guiText.text = ""+DinoCollider.myScript.Count_People + " / "+Count_People;
			trayCountValues [3].guiText.text = ""+DinoCollider.myScript.Count_Dumpster + " / "+Count_Dumpster;

			trayTextures[0].GetComponent<GUITexture>().texture=targetsTextures[5];
			trayTextures[1].GetComponent<GUITexture>().texture=targetsTextures[6];
			trayTextures[2].GetComponent<GUITexture>().texture=targetsTextures[7];
			trayTextures[3].GetComponent<GUITexture>().texture=targetsTextures[8];
			break;

		// Level 10 matches level 9 except for slot 3.
		case 10:
			trayCountValues [0].guiText.text = ""+DinoCollider.myScript.Count_Vehicles +" / "+ Count_Vehicles;
			trayCountValues [1].guiText.text = ""+DinoCollider.myScript.Count_Streetlight + " / "+Count_StreetLight;
			trayCountValues [2].guiText.text = ""+DinoCollider.myScript.Count_People + " / "+Count_People;
			trayCountValues [3].guiText.text = ""+DinoCollider.myScript.Count_Electricpole + " / "+Count_Electricpole;

			trayTextures[0].GetComponent<GUITexture>().texture=targetsTextures[5];
			trayTextures[1].GetComponent<GUITexture>().texture=targetsTextures[6];
			trayTextures[2].GetComponent<GUITexture>().texture=targetsTextures[7];
			trayTextures[3].GetComponent<GUITexture>().texture=targetsTextures[9];
			break;

		// Cases 11 to 20 repeat the slot layouts of cases 1 to 10. Only the targets set by
		// AssignTask differ; here slot 0 reads "x / 10" against "x / 2" on level 1.
		case 11:
			trayCountValues [0].guiText.text = "" + DinoCollider.myScript.Count_Hydrant + " / "+ Count_Hydrant;

			trayTextures[0].GetComponent<GUITexture>().texture=targetsTextures[0];

			break;

		// Level 12 shows two slots like level 2, with targets 10 and 5.
		case 12:
			trayCountValues [0].guiText.text = "" + DinoCollider.myScript.Count_Hydrant + " / "+ Count_Hydrant;
			trayCountValues [1].guiText.text = "" + DinoCollider.myScript.Count_ElectroBox + " / "+ Count_ElectrcBox;

			trayTextures[0].GetComponent<GUITexture>().texture=targetsTextures[0];
			trayTextures[1].GetComponent<GUITexture>().texture=targetsTextures[1];
			break;

		// Level 13 shows three slots like level 3, with targets 10, 5 and 5.
		case 13:
			trayCountValues [0].guiText.text = ""+DinoCollider.myScript.Count_Hydrant +" / "+ Count_Hydrant;
			trayCountValues [1].guiText.text = "" + DinoCollider.myScript.Count_ElectroBox + " / "+ Count_ElectrcBox;
			trayCountValues [2].guiText.text = "" + DinoCollider.myScript.Count_Tree + " / "+ Count_Tree;

			trayTextures[0].GetComponent<GUITexture>().texture=targetsTextures[0];
			trayTextures[1].GetComponent<GUITexture>().texture=targetsTextures[1];
			trayTextures[2].GetComponent<GUITexture>().texture=targetsTextures[2];
			break;

		// Level 14 shows four slots like level 4, each target 5 except hydrants at 10.
		case 14:
			trayCountValues [0].guiText.text = ""+DinoCollider.myScript.Count_Hydrant +" / "+ Count_Hydrant;
			trayCountValues [1].guiText.text = "" + DinoCollider.myScript.Count_ElectroBox + " / "+ Count_ElectrcBox;
			trayCountValues [2].guiText.text = "" + DinoCollider.myScript.Count_Tree + " / "+ Count_Tree;
			trayCountValues [3].guiText.text = "" + DinoCollider.myScript.Count_MailBox + " / "+ Count_MailBox;

			trayTextures[0].GetComponent<GUITexture>().texture=targetsTextures[0];
			trayTextures[1].GetComponent<GUITexture>().texture=targetsTextures[1];
			trayTextures[2].GetComponent<GUITexture>().texture=targetsTextures[2];
			trayTextures[3].GetComponent<GUITexture>().texture=targetsTextures[3];
			break;

		// Level 15 fills all five slots like level 5, but its hydrant target is 10.
		case 15:
			trayCountValues [0].guiText.text = ""+DinoCollider.myScript.Count_Hydrant +" / "+ Count_Hydrant;
			trayCountValues [1].guiText.text = "" + DinoCollider.myScript.Count_ElectroBox + " / "+ Count_ElectrcBox;
			trayCountValues [2].guiText.text = "" + DinoCollider.myScript.Count_Tree + " / "+ Count_Tree;
			trayCountValues [3].guiText.text = "" + DinoCollider.myScript.Count_MailBox + " / "+ Count_MailBox;
			trayCountValues [4].guiText.text = "" + DinoCollider.myScript.Count_HouserTrailer + " / "+ Count_HouseTrailer;

			trayTextures[0].GetComponent<GUITexture>().texture=targetsTextures[0];
			trayTextures[1].GetComponent<GUITexture>().texture=targetsTextures[1];
			trayTextures[2].GetComponent<GUITexture>().texture=targetsTextures[2];
			trayTextures[3].GetComponent<GUITexture>().texture=targetsTextures[3];
			trayTextures[4].GetComponent<GUITexture>().texture=targetsTextures[4];
			break;

		// Level 16 starts the second group again with a single vehicle slot, like level 6.
		case 16:
			trayCountValues [0].guiText.text = ""+DinoCollider.myScript.Count_Vehicles +" / "+ Count_Vehicles;

			trayTextures[0].GetComponent<GUITexture>().texture=targetsTextures[5];
			break;

		// Level 17 has the same two slots as level 7.
		case 17:
			trayCountValues [0].guiText.text = ""+DinoCollider.myScript.Count_Vehicles +" / "+ Count_Vehicles;
			trayCountValues [1].guiText.text = ""+DinoCollider.myScript.Count_Streetlight + " / "+Count_StreetLight;


			trayTextures[0].GetComponent<GUITexture>().texture=targetsTextures[5];
			trayTextures[1].GetComponent<GUITexture>().texture=targetsTextures[6];
			break;

		// Level 18 has the same three slots as level 8.
		case 18:
			trayCountValues [0].guiText.text = ""+DinoCollider.myScript.Count_Vehicles +" / "+ Count_Vehicles;
			trayCountValues [1].guiText.text = ""+DinoCollider.myScript.Count_Streetlight + " / "+Count_StreetLight;
			trayCountValues [2].guiText.text = ""+DinoCollider.myScript.Count_People + " / "+Count_People;

			trayTextures[0].GetComponent<GUITexture>().texture=targetsTextures[5];
			trayTextures[1].GetComponent<GUITexture>().texture=targetsTextures[6];
			trayTextures[2].GetComponent<GUITexture>().texture=targetsTextures[7];
			break;
		// Level 19 has the same four slots as level 9, dumpsters in slot 3.
		case 19:
			trayCountValues [0].guiText.text = ""+DinoCollider.myScript.Count_Vehicles +" / "+ Count_Vehicles;
			trayCountValues [1].guiText.text = ""+DinoCollider.myScript.Count_Streetlight + " / "+Count_StreetLight;
			trayCountValues [2].guiText.text = ""+DinoCollider.myScript.Count_People + " / "+Count_People;
			trayCountValues [3].guiText.text = ""+DinoCollider.myScript.Count_Dumpster + " / "+Count_Dumpster;

			trayTextures[0].GetComponent<GUITexture>().texture=targetsTextures[5];
			trayTextures[1].GetComponent<GUITexture>().texture=targetsTextures[6];
			trayTextures[2].GetComponent<GUITexture>().texture=targetsTextures[7];
			trayTextures[3].GetComponent<GUITexture>().texture=targetsTextures[8];
			break;

		// Level 20 has the same four slots as level 10, but with targets of 7 people and 10 poles.
		case 20:
			trayCountValues [0].guiText.text = ""+DinoCollider.myScript.Count_Vehicles +" / "+ Count_Vehicles;
			trayCountValues [1].guiText.text = ""+DinoCollider.myScript.Count_Streetlight + " / "+Count_StreetLight;
			trayCountValues [2].guiText.text = ""+DinoCollider.myScript.Count_People + " / "+Count_People;
			trayCountValues [3].guiText.text = ""+DinoCollider.myScript.Count_Electricpole + " / "+Count_Electricpole;

			trayTextures[0].GetComponent<GUITexture>().texture=targetsTextures[5];
			trayTextures[1].GetComponent<GUITexture>().texture=targetsTextures[6];
			trayTextures[2].GetComponent<GUITexture>().texture=targetsTextures[7];
			trayTextures[3].GetComponent<GUITexture>().texture=targetsTextures[9];
			break;

		// Level 21 uses the three-slot layout of levels 8 and 18, with targets 5, 10 and 5.
		case 21:
			trayCountValues [0].guiText.text = ""+DinoCollider.myScript.Count_Vehicles +" / "+ Count_Vehicles;
			trayCountValues [1].guiText.text = ""+DinoCollider.myScript.Count_Streetlight + " / "+Count_StreetLight;
			trayCountValues [2].guiText.text = ""+DinoCollider.myScript.Count_People + " / "+Count_People;

			trayTextures[0].GetComponent<GUITexture>().texture=targetsTextures[5];
			trayTextures[1].GetComponent<GUITexture>().texture=targetsTextures[6];
			trayTextures[2].GetComponent<GUITexture>().texture=targetsTextures[7];
			break;

		// Level 22 uses the layout of level 9, with a dumpster target of 10 in slot 3.
		case 22:
			trayCountValues [0].guiText.text = ""+DinoCollider.myScript.Count_Vehicles +" / "+ Count_Vehicles;
			trayCountValues [1].guiText.text = ""+DinoCollider.myScript.Count_Streetlight + " / "+Count_StreetLight;
			trayCountValues [2].guiText.text = ""+DinoCollider.myScript.Count_People + " / "+Count_People;
			trayCountValues [3].guiText.text = ""+DinoCollider.myScript.Count_Dumpster + " / "+Count_Dumpster;

			trayTextures[0].GetComponent<GUITexture>().texture=targetsTextures[5];
			trayTextures[1].GetComponent<GUITexture>().texture=targetsTextures[6];
			trayTextures[2].GetComponent<GUITexture>().texture=targetsTextures[7];
			trayTextures[3].GetComponent<GUITexture>().texture=targetsTextures[8];
			break;

		// Levels 23 to 25 share this four-slot layout; only their targets from AssignTask differ.
		case 23:
			trayCountValues [0].guiText.text = ""+DinoCollider.myScript.Count_Vehicles +" / "+ Count_Vehicles;
			trayCountValues [1].guiText.text = ""+DinoCollider.myScript.Count_Streetlight + " / "+Count_StreetLight;
			trayCountValues [2].guiText.text = ""+DinoCollider.myScript.Count_People + " / "+Count_People;
			// Levels 10, 20 and 23 to 25 have no dumpster task, so slot 3 shows electric poles
			// with icon index 9 instead of 8.
			trayCountValues [3].guiText.text = ""+DinoCollider.myScript.Count_Electricpole + " / "+Count_Electricpole;

			trayTextures[0].GetComponent<GUITexture>().texture=targetsTextures[5];
			trayTextures[1].GetComponent<GUITexture>().texture=targetsTextures[6];
			trayTextures[2].GetComponent<GUITexture>().texture=targetsTextures[7];
			trayTextures[3].GetComponent<GUITexture>().texture=targetsTextures[9];
			break;

		// Same layout as level 23, with targets of 15 street lights and 20 poles.
		case 24:
			trayCountValues [0].guiText.text = ""+DinoCollider.myScript.Count_Vehicles +" / "+ Count_Vehicles;
			trayCountValues [1].guiText.text = ""+DinoCollider.myScript.Count_Streetlight + " / "+Count_StreetLight;
			trayCountValues [2].guiText.text = ""+DinoCollider.myScript.Count_People + " / "+Count_People;
			trayCountValues [3].guiText.text = ""+DinoCollider.myScript.Count_Electricpole + " / "+Count_Electricpole;

			trayTextures[0].GetComponent<GUITexture>().texture=targetsTextures[5];
			trayTextures[1].GetComponent<GUITexture>().texture=targetsTextures[6];
			trayTextures[2].GetComponent<GUITexture>().texture=targetsTextures[7];
			trayTextures[3].GetComponent<GUITexture>().texture=targetsTextures[9];
			break;

		// Same layout as level 23, with targets of 25 street lights and 25 poles.
		case 25:
			trayCountValues [0].guiText.text = ""+DinoCollider.myScript.Count_Vehicles +" / "+ Count_Vehicles;
			trayCountValues [1].guiText.text = ""+DinoCollider.myScript.Count_Streetlight + " / "+Count_StreetLight;
			trayCountValues [2].guiText.text = ""+DinoCollider.myScript.Count_People + " / "+Count_People;
			trayCountValues [3].guiText.text = ""+DinoCollider.myScript.Count_Electricpole + " / "+Count_Electricpole;

			trayTextures[0].GetComponent<GUITexture>().texture=targetsTextures[5];
			trayTextures[1].GetComponent<GUITexture>().texture=targetsTextures[6];
			trayTextures[2].GetComponent<GUITexture>().texture=targetsTextures[7];
			trayTextures[3].GetComponent<GUITexture>().texture=targetsTextures[9];
			break;

		}
	}
	/// <summary>
	/// Sets the goal of CurrentLevel. Each branch writes the time limit and hands it to the game
	/// timer, writes the target counts the level names and their sum in TargetCount, and, in the
	/// default help state, shows the matching icons and captions. The method then refreshes the
	/// tray. Count_ fields a level does not name keep their earlier values.
	/// </summary>
	public void AssignTask()
	{


		// Levels 1 to 10 form one if/else chain. Each branch tests a distinct value, so at most
		// one branch runs for any level.
		if (CurrentLevel == 1) {
			// Level 1 gives 30 to the timer and has a single goal of 2 hydrants.
			LevelTime = 30;
			TargetCount = 2;
			// A level with no branch leaves the timer at whatever value it already had.
			GameTimerHandler.myScript.mf_LevelCompleteTimer	 = LevelTime;
			Count_Hydrant = 2;
			if (HelpPopUp.btnClick == HelpPopUp.TutorialPopUp.defaultState) {
				// Alpha 0.5 shows the icon that TaskOut hid with alpha 0.
				Tex_Hydrant.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				// Texts hidden by TaskOut were deactivated, so activating them here shows them again.
				Text_Hydrant.gameObject.SetActive (true);
				// The captions of levels 1 and 11 stay on one line; the other levels put a line
				// break after "Destroy".
				Text_Hydrant.text = "Destroy 2X Hydrants";
			}

		}

		else if (CurrentLevel == 2) {
			// Level 2 doubles the time to 60 and adds boxes to the hydrant goal.
			LevelTime = 60;
			GameTimerHandler.myScript.mf_LevelCompleteTimer	 = LevelTime;
			Count_Hydrant = 3;
			Count_ElectrcBox = 2;
			if (HelpPopUp.btnClick == HelpPopUp.TutorialPopUp.defaultState) {
				Tex_Hydrant.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_ElectrcBox.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Text_Hydrant.gameObject.SetActive (true);
				Text_Hydrant.text = "Destroy\n3X Hydrants";
				Text_ElectrcBox.gameObject.SetActive (true);
				Text_ElectrcBox.text = "Destroy\n2X ElectrcBoxs";
			}
			// 3 hydrants + 2 boxes = 5.
			TargetCount = 5;
		}

		else if (CurrentLevel == 3) {
			// Level 3 gives 90 and adds 2 trees.
			LevelTime = 90;
			GameTimerHandler.myScript.mf_LevelCompleteTimer	 = LevelTime;
			Count_Hydrant = 3;
			Count_ElectrcBox = 2;
			Count_Tree = 2;
			if (HelpPopUp.btnClick == HelpPopUp.TutorialPopUp.defaultState) {
				Tex_Hydrant.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_ElectrcBox.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_Tree.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Text_Hydrant.gameObject.SetActive (true);
				Text_Hydrant.text = "Destroy\n3X Hydrants";
				Text_ElectrcBox.gameObject.SetActive (true);
				Text_ElectrcBox.text = "Destroy\n2X ElectrcBoxs";
				Text_Tree.gameObject.SetActive (true);
				Text_Tree.text = "Destroy\n2X Trees";
			}
			// 3 + 2 + 2 = 7.
			TargetCount = 7;
		}

		else if (CurrentLevel == 4) {
			// Level 4 jumps to 240, raises hydrants to 5 and adds 2 mailboxes.
			LevelTime = 240;
			GameTimerHandler.myScript.mf_LevelCompleteTimer	 = LevelTime;
			Count_Hydrant = 5;
			Count_ElectrcBox = 2;
			Count_Tree = 2;
			Count_MailBox = 2;
			if (HelpPopUp.btnClick == HelpPopUp.TutorialPopUp.defaultState) {
				Tex_Hydrant.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_ElectrcBox.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_Tree.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_MailBox.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Text_Hydrant.gameObject.SetActive (true);
				Text_Hydrant.text = "Destroy\n5X Hydrants";
				Text_ElectrcBox.gameObject.SetActive (true);
				Text_ElectrcBox.text = "Destroy\n2X ElectrcBoxs";
				Text_Tree.gameObject.SetActive (true);
				Text_Tree.text = "Destroy\n2X Trees";
				Text_MailBox.gameObject.SetActive (true);
				Text_MailBox.text = "Destroy\n2X MailBox";
			}
			// 5 + 2 + 2 + 2 = 11.
			TargetCount = 11;
		}

		else if (CurrentLevel == 5) {
			// Level 5 gives 300 and adds 3 trailers, the fifth and last goal type of the first
			// group.
			LevelTime = 300;
			GameTimerHandler.myScript.mf_LevelCompleteTimer	 = LevelTime;
			Count_Hydrant = 5;
			Count_ElectrcBox = 2;
			Count_Tree = 2;
			Count_MailBox = 2;
			Count_HouseTrailer = 3;
			if (HelpPopUp.btnClick == HelpPopUp.TutorialPopUp.defaultState) {
				Tex_Hydrant.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_ElectrcBox.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_Tree.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_MailBox.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_HouseTrailer.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Text_Hydrant.gameObject.SetActive (true);
				Text_Hydrant.text = "Destroy\n5X Hydrants";
				Text_ElectrcBox.gameObject.SetActive (true);
				Text_ElectrcBox.text = "Destroy\n2X ElectrcBoxs";
				Text_Tree.gameObject.SetActive (true);
				Text_Tree.text = "Destroy\n2X Trees";
				Text_MailBox.gameObject.SetActive (true);
				Text_MailBox.text = "Destroy\n2X MailBox";
				Text_HouseTrailer.gameObject.SetActive (true);
				Text_HouseTrailer.text = "Destroy\n3X HouseTrailer";
			}
			// 5 + 2 + 2 + 2 + 3 = 14.
			TargetCount = 14;
		}

		else if (CurrentLevel == 6) {
			// Level 6 starts the vehicle group. No street-object count is written here, and
			// trayElements shows only the vehicle slot.
			LevelTime = 180;
			GameTimerHandler.myScript.mf_LevelCompleteTimer	 = LevelTime;
			Count_Vehicles = 5;
			if (HelpPopUp.btnClick == HelpPopUp.TutorialPopUp.defaultState) {
				Tex_Vehicles.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Text_Vehicles.gameObject.SetActive (true);
				Text_Vehicles.text = "Destroy\n5X Vehicles";
			}
			// The single vehicle goal, so TargetCount is 5.
			TargetCount = 5;
		}

		else if (CurrentLevel == 7) {
			// Level 7 keeps 180 and adds 5 street lights.
			LevelTime = 180;
			GameTimerHandler.myScript.mf_LevelCompleteTimer	 = LevelTime;
			Count_Vehicles = 5;
			Count_StreetLight = 5;
			if (HelpPopUp.btnClick == HelpPopUp.TutorialPopUp.defaultState) {
				Tex_Vehicles.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_StreetLight.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Text_Vehicles.gameObject.SetActive (true);
				Text_Vehicles.text = "Destroy\n5 X Vehicles";
				Text_StreetLight.gameObject.SetActive (true);
				Text_StreetLight.text = "Destroy\n5 X StreetLight";
			}
			// 5 vehicles + 5 street lights = 10.
			TargetCount = 10;
		}

		else if (CurrentLevel == 8) {
			// Level 8 keeps 180 and adds 2 people.
			LevelTime = 180;
			GameTimerHandler.myScript.mf_LevelCompleteTimer	 = LevelTime;
			Count_Vehicles = 5;
			Count_StreetLight = 5;
			Count_People = 2;
			if (HelpPopUp.btnClick == HelpPopUp.TutorialPopUp.defaultState) {
				Tex_Vehicles.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_StreetLight.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_People.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Text_Vehicles.gameObject.SetActive (true);
				Text_Vehicles.text = "Destroy\n5 X Vehicles";
				Text_StreetLight.gameObject.SetActive (true);
				Text_StreetLight.text = "Destroy\n5 X StreetLight";
				Text_People.gameObject.SetActive (true);
				Text_People.text = "Destroy\n2 X People";
			}
			// 5 + 5 + 2 = 12.
			TargetCount = 12;
		}

		else if (CurrentLevel == 9) {
			// Level 9 rises to 240 and adds 2 dumpsters as the fourth goal.
			LevelTime = 240;
			GameTimerHandler.myScript.mf_LevelCompleteTimer	 = LevelTime;
			Count_Vehicles = 5;
			Count_StreetLight = 5;
			Count_People = 2;
			Count_Dumpster = 2;
			if (HelpPopUp.btnClick == HelpPopUp.TutorialPopUp.defaultState) {
				Tex_Vehicles.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_StreetLight.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_People.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_Dumpster.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Text_Vehicles.gameObject.SetActive (true);
				Text_Vehicles.text = "Destroy\n5 X Vehicles";
				Text_StreetLight.gameObject.SetActive (true);
				Text_StreetLight.text = "Destroy\n5 X StreetLight";
				Text_People.gameObject.SetActive (true);
				Text_People.text = "Destroy\n2 X People";
				Text_Dumpster.gameObject.SetActive (true);
				Text_Dumpster.text = "Destroy\n2 X Dumpster";
			}
			// 5 + 5 + 2 + 2 = 14.
			TargetCount = 14;
		}

		else if (CurrentLevel == 10) {
			// Level 10 gives 300 and uses electric poles instead of dumpsters as the fourth goal.
			LevelTime = 300;
			GameTimerHandler.myScript.mf_LevelCompleteTimer	 = LevelTime;
			Count_Vehicles = 5;
			Count_StreetLight = 5;
			Count_People = 2;
			// Dumpsters are not set on this level, and trayElements reads poles, not dumpsters,
			// for slot 3.
			Count_Electricpole = 5;
			if (HelpPopUp.btnClick == HelpPopUp.TutorialPopUp.defaultState) {
				Tex_Vehicles.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_StreetLight.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_People.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_Electricpole.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Text_Vehicles.gameObject.SetActive (true);
				Text_Vehicles.text = "Destroy\n5 X Vehicles";
				Text_StreetLight.gameObject.SetActive (true);
				Text_StreetLight.text = "Destroy\n5 X StreetLight";
				Text_People.gameObject.SetActive (true);
				Text_People.text = "Destroy\n2 X People";
				Text_Electricpole.gameObject.SetActive (true);
				Text_Electricpole.text = "Destroy\n5 X Electricpole";
			}
			// 5 + 5 + 2 + 5 = 17.
			TargetCount = 17;
		}


		// Starts a second if/else chain for levels 11 to 25. The first chain covers only 1 to 10,
		// so no level runs a branch in both.
		if (CurrentLevel == 11) {
			// Level 11 gives 180 for a single goal of 10 hydrants.
			LevelTime = 180;
			GameTimerHandler.myScript.mf_LevelCompleteTimer	 = LevelTime;
			Count_Hydrant = 10;
			if (HelpPopUp.btnClick == HelpPopUp.TutorialPopUp.defaultState) {
				Tex_Hydrant.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Text_Hydrant.gameObject.SetActive (true);
				Text_Hydrant.text = "Destroy 10X Hydrants";
			}
			// The single hydrant goal, so TargetCount is 10.
			TargetCount = 10;
		}

		else if (CurrentLevel == 12) {
			// Level 12 gives 200 for 10 hydrants and 5 boxes.
			LevelTime = 200;
			GameTimerHandler.myScript.mf_LevelCompleteTimer	 = LevelTime;
			Count_Hydrant = 10;
			Count_ElectrcBox = 5;
			if (HelpPopUp.btnClick == HelpPopUp.TutorialPopUp.defaultState) {
				Tex_Hydrant.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_ElectrcBox.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Text_Hydrant.gameObject.SetActive (true);
				Text_Hydrant.text = "Destroy\n10X Hydrants";
				Text_ElectrcBox.gameObject.SetActive (true);
				Text_ElectrcBox.text = "Destroy\n5X ElectrcBoxs";
			}
			// 10 + 5 = 15.
			TargetCount = 15;
		}

		else if (CurrentLevel == 13) {
			// Level 13 gives 240 and adds 5 trees.
			LevelTime = 240;
			GameTimerHandler.myScript.mf_LevelCompleteTimer	 = LevelTime;
			Count_Hydrant = 10;
			Count_ElectrcBox = 5;
			Count_Tree = 5;
			if (HelpPopUp.btnClick == HelpPopUp.TutorialPopUp.defaultState) {
				Tex_Hydrant.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_ElectrcBox.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_Tree.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Text_Hydrant.gameObject.SetActive (true);
				Text_Hydrant.text = "Destroy\n10X Hydrants";
				Text_ElectrcBox.gameObject.SetActive (true);
				Text_ElectrcBox.text = "Destroy\n5X ElectrcBoxs";
				Text_Tree.gameObject.SetActive (true);
				Text_Tree.text = "Destroy\n5X Trees";
			}
			// 10 + 5 + 5 = 20.
			TargetCount = 20;
		}

		else if (CurrentLevel == 14) {
			// Level 14 keeps 240 and adds 5 mailboxes.
			LevelTime = 240;
			GameTimerHandler.myScript.mf_LevelCompleteTimer	 = LevelTime;
			Count_Hydrant = 10;
			Count_ElectrcBox = 5;
			Count_Tree = 5;
			Count_MailBox = 5;
			if (HelpPopUp.btnClick == HelpPopUp.TutorialPopUp.defaultState) {
				Tex_Hydrant.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_ElectrcBox.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_Tree.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_MailBox.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Text_Hydrant.gameObject.SetActive (true);
				Text_Hydrant.text = "Destroy\n10X Hydrants";
				Text_ElectrcBox.gameObject.SetActive (true);
				Text_ElectrcBox.text = "Destroy\n5X ElectrcBoxs";
				Text_Tree.gameObject.SetActive (true);
				Text_Tree.text = "Destroy\n5X Trees";
				Text_MailBox.gameObject.SetActive (true);
				Text_MailBox.text = "Destroy\n5X MailBox";
			}
			// 10 + 5 + 5 + 5 = 25.
			TargetCount = 25;
		}

		else if (CurrentLevel == 15) {
			// Level 15 gives 300, keeps hydrants at 10 and sets boxes, trees and mailboxes back to
			// 2.
			LevelTime = 300;
			GameTimerHandler.myScript.mf_LevelCompleteTimer	 = LevelTime;
			Count_Hydrant = 10;
			Count_ElectrcBox = 2;
			Count_Tree = 2;
			Count_MailBox = 2;
			Count_HouseTrailer = 3;
			if (HelpPopUp.btnClick == HelpPopUp.TutorialPopUp.defaultState) {
				Tex_Hydrant.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_ElectrcBox.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_Tree.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_MailBox.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_HouseTrailer.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Text_Hydrant.gameObject.SetActive (true);
				Text_Hydrant.text = "Destroy\n10X Hydrants";
				Text_ElectrcBox.gameObject.SetActive (true);
				Text_ElectrcBox.text = "Destroy\n2X ElectrcBoxs";
				Text_Tree.gameObject.SetActive (true);
				Text_Tree.text = "Destroy\n2X Trees";
				Text_MailBox.gameObject.SetActive (true);
				Text_MailBox.text = "Destroy\n2X MailBox";
				Text_HouseTrailer.gameObject.SetActive (true);
				Text_HouseTrailer.text = "Destroy\n3X HouseTrailer";
			}
			// 10 + 2 + 2 + 2 + 3 = 19.
			TargetCount = 19;
		}

		else if (CurrentLevel == 16) {
			// Level 16 has the same single vehicle goal and time as level 6.
			LevelTime = 180;
			GameTimerHandler.myScript.mf_LevelCompleteTimer	 = LevelTime;
			Count_Vehicles = 5;
			if (HelpPopUp.btnClick == HelpPopUp.TutorialPopUp.defaultState) {
				Tex_Vehicles.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Text_Vehicles.gameObject.SetActive (true);
				Text_Vehicles.text = "Destroy\n5X Vehicles";
			}
			// The single vehicle goal, so TargetCount is 5.
			TargetCount = 5;
		}

		else if (CurrentLevel == 17) {
			// Level 17 has the same goals and time as level 7.
			LevelTime = 180;
			GameTimerHandler.myScript.mf_LevelCompleteTimer	 = LevelTime;
			Count_Vehicles = 5;
			Count_StreetLight = 5;
			if (HelpPopUp.btnClick == HelpPopUp.TutorialPopUp.defaultState) {
				Tex_Vehicles.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_StreetLight.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Text_Vehicles.gameObject.SetActive (true);
				Text_Vehicles.text = "Destroy\n5 X Vehicles";
				Text_StreetLight.gameObject.SetActive (true);
				Text_StreetLight.text = "Destroy\n5 X StreetLight";
			}
			// 5 + 5 = 10.
			TargetCount = 10;
		}

		else if (CurrentLevel == 18) {
			// Level 18 has the same goals and time as level 8.
			LevelTime = 180;
			GameTimerHandler.myScript.mf_LevelCompleteTimer	 = LevelTime;
			Count_Vehicles = 5;
			Count_StreetLight = 5;
			Count_People = 2;
			if (HelpPopUp.btnClick == HelpPopUp.TutorialPopUp.defaultState) {
				Tex_Vehicles.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_StreetLight.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_People.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Text_Vehicles.gameObject.SetActive (true);
				Text_Vehicles.text = "Destroy\n5 X Vehicles";
				Text_StreetLight.gameObject.SetActive (true);
				Text_StreetLight.text = "Destroy\n5 X StreetLight";
				Text_People.gameObject.SetActive (true);
				Text_People.text = "Destroy\n2 X People";
			}
			// 5 + 5 + 2 = 12.
			TargetCount = 12;
		}

		else if (CurrentLevel == 19) {
			// Level 19 has the same goals and time as level 9.
			LevelTime = 240;
			GameTimerHandler.myScript.mf_LevelCompleteTimer	 = LevelTime;
			Count_Vehicles = 5;
			Count_StreetLight = 5;
			Count_People = 2;
			Count_Dumpster = 2;
			if (HelpPopUp.btnClick == HelpPopUp.TutorialPopUp.defaultState) {
				Tex_Vehicles.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_StreetLight.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_People.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_Dumpster.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Text_Vehicles.gameObject.SetActive (true);
				Text_Vehicles.text = "Destroy\n5 X Vehicles";
				Text_StreetLight.gameObject.SetActive (true);
				Text_StreetLight.text = "Destroy\n5 X StreetLight";
				Text_People.gameObject.SetActive (true);
				Text_People.text = "Destroy\n2 X People";
				Text_Dumpster.gameObject.SetActive (true);
				Text_Dumpster.text = "Destroy\n2 X Dumpster";
			}
			// 5 + 5 + 2 + 2 = 14.
			TargetCount = 14;
		}

		else if (CurrentLevel == 20) {
			// Level 20 keeps the layout of level 10 but raises people to 7 and poles to 10.
			LevelTime = 300;
			GameTimerHandler.myScript.mf_LevelCompleteTimer	 = LevelTime;
			Count_Vehicles = 5;
			Count_StreetLight = 5;
			Count_People = 7;
			Count_Electricpole = 10;
			if (HelpPopUp.btnClick == HelpPopUp.TutorialPopUp.defaultState) {
				Tex_Vehicles.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_StreetLight.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_People.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_Electricpole.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Text_Vehicles.gameObject.SetActive (true);
				Text_Vehicles.text = "Destroy\n5 X Vehicles";
				Text_StreetLight.gameObject.SetActive (true);
				Text_StreetLight.text = "Destroy\n5 X StreetLight";
				Text_People.gameObject.SetActive (true);
				Text_People.text = "Destroy\n7 X People";
				Text_Electricpole.gameObject.SetActive (true);
				Text_Electricpole.text = "Destroy\n10 X Electricpole";
			}
			// 5 + 5 + 7 + 10 = 27.
			TargetCount = 27;
		}

		else if (CurrentLevel == 21) {
			// Level 21 drops the fourth goal and sets street lights to 10 and people to 5.
			LevelTime = 300;
			GameTimerHandler.myScript.mf_LevelCompleteTimer	 = LevelTime;
			Count_Vehicles = 5;
			Count_StreetLight = 10;
			Count_People = 5;
			if (HelpPopUp.btnClick == HelpPopUp.TutorialPopUp.defaultState) {
				Tex_Vehicles.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_StreetLight.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_People.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Text_Vehicles.gameObject.SetActive (true);
				Text_Vehicles.text = "Destroy\n5 X Vehicles";
				Text_StreetLight.gameObject.SetActive (true);
				Text_StreetLight.text = "Destroy\n10 X StreetLight";
				Text_People.gameObject.SetActive (true);
				Text_People.text = "Destroy\n5 X People";
			}
			// 5 + 10 + 5 = 20.
			TargetCount = 20;
		}

		else if (CurrentLevel == 22) {
			// Level 22 adds 10 dumpsters to the three goals of level 21.
			LevelTime = 300;
			GameTimerHandler.myScript.mf_LevelCompleteTimer	 = LevelTime;
			Count_Vehicles = 5;
			Count_StreetLight = 10;
			Count_People = 5;
			Count_Dumpster = 10;
			if (HelpPopUp.btnClick == HelpPopUp.TutorialPopUp.defaultState) {
				Tex_Vehicles.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_StreetLight.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_People.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_Dumpster.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Text_Vehicles.gameObject.SetActive (true);
				Text_Vehicles.text = "Destroy\n5 X Vehicles";
				Text_StreetLight.gameObject.SetActive (true);
				Text_StreetLight.text = "Destroy\n10 X StreetLight";
				Text_People.gameObject.SetActive (true);
				Text_People.text = "Destroy\n5 X People";
				Text_Dumpster.gameObject.SetActive (true);
				Text_Dumpster.text = "Destroy\n10 X Dumpster";
			}
			// 5 + 10 + 5 + 10 = 30.
			TargetCount = 30;
		}

		else if (CurrentLevel == 23) {
			// Level 23 gives 400 and returns to electric poles as the fourth goal, with 15 of
			// them.
			LevelTime = 400;
			GameTimerHandler.myScript.mf_LevelCompleteTimer	 = LevelTime;
			Count_Vehicles = 5;
			Count_StreetLight = 10;
			Count_People = 7;
			Count_Electricpole = 15;
			if (HelpPopUp.btnClick == HelpPopUp.TutorialPopUp.defaultState) {
				Tex_Vehicles.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_StreetLight.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_People.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_Electricpole.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Text_Vehicles.gameObject.SetActive (true);
				Text_Vehicles.text = "Destroy\n5 X Vehicles";
				Text_StreetLight.gameObject.SetActive (true);
				Text_StreetLight.text = "Destroy\n10 X StreetLight";
				Text_People.gameObject.SetActive (true);
				Text_People.text = "Destroy\n7 X People";
				Text_Electricpole.gameObject.SetActive (true);
				Text_Electricpole.text = "Destroy\n15 X Electricpole";
			}
			// 5 + 10 + 7 + 15 = 37.
			TargetCount = 37;
		}

		else if (CurrentLevel == 24) {
			// Level 24 gives 500, with 15 street lights and 20 poles.
			LevelTime = 500;
			GameTimerHandler.myScript.mf_LevelCompleteTimer	 = LevelTime;
			Count_Vehicles = 5;
			Count_StreetLight = 15;
			Count_People = 7;
			Count_Electricpole = 20;
			if (HelpPopUp.btnClick == HelpPopUp.TutorialPopUp.defaultState) {
				Tex_Vehicles.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_StreetLight.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_People.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_Electricpole.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Text_Vehicles.gameObject.SetActive (true);
				Text_Vehicles.text = "Destroy\n5 X Vehicles";
				Text_StreetLight.gameObject.SetActive (true);
				Text_StreetLight.text = "Destroy\n15 X StreetLight";
				Text_People.gameObject.SetActive (true);
				Text_People.text = "Destroy\n7 X People";
				Text_Electricpole.gameObject.SetActive (true);
				Text_Electricpole.text = "Destroy\n20 X Electricpole";
			}
			// 5 + 15 + 7 + 20 = 47.
			TargetCount = 47;
		}

		else if (CurrentLevel == 25) {
			// Level 25 has the longest limit, 600, for the largest total.
			LevelTime = 600;
			GameTimerHandler.myScript.mf_LevelCompleteTimer	 = LevelTime;
			Count_Vehicles = 5;
			Count_StreetLight = 25;
			Count_People = 7;
			Count_Electricpole = 25;
			if (HelpPopUp.btnClick == HelpPopUp.TutorialPopUp.defaultState) {
				Tex_Vehicles.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_StreetLight.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_People.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Tex_Electricpole.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
				Text_Vehicles.gameObject.SetActive (true);
				Text_Vehicles.text = "Destroy\n5 X Vehicles";
				Text_StreetLight.gameObject.SetActive (true);
				Text_StreetLight.text = "Destroy\n25 X StreetLight";
				Text_People.gameObject.SetActive (true);
				Text_People.text = "Destroy\n7 X People";
				Text_Electricpole.gameObject.SetActive (true);
				Text_Electricpole.text = "Destroy\n25 X Electricpole";
			}
			// 5 + 25 + 7 + 25 = 62.
			TargetCount = 62;
		}

// Runs for every level and in every help state, after the Count_ fields are written, so the tray
// shows the new targets. For a level outside 1 to 25 it changes nothing.
trayElements ();
	}
}
