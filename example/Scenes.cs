/*
 * The host's part of the four scenes: builds in code what each scene file would hold, the objects,
 * their components and the inspector values the scripts need. Unset GUITexture, GUIText,
 * GameObject, Texture and Camera fields are filled by reflection with an object named after the
 * field; an object of that name made earlier in the scene is reused. Each new GUITexture takes the
 * next cell of a 12 x 8 grid, so every button has its own screen rect. Art is a blank placeholder: a
 * texture with a name.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds each scene from code, with objects looked up by name so that fields of different scripts
/// that share a name also share one object.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Cache from name to the object made for it in the scene being built. Begin empties it, and
	/// Obj fills it. Level also adds two entries by hand, so that the task script's fields reuse
	/// PlayArea's objects.
	/// </summary>
	static readonly Dictionary<string, GameObject> made = new Dictionary<string, GameObject> ();
	/// <summary>
	/// Counts the GUITextures and GUITexts made in this scene. Each count picks the layout cell for
	/// the next one, and Begin sets both back to zero.
	/// </summary>
	static int textures, texts;

	public static void Register ()
	{
		// The four scenes must be registered before Player.Load asks for one of them.
		Player.RegisterScene ("Menu", Menu);
		Player.RegisterScene ("Loading", Loading);
		// The city and the forest share one builder. The flag only chooses the controller,
		// collider and task script types.
		Player.RegisterScene ("City_Theme", () => Level (true));
		Player.RegisterScene ("Forest_Final", () => Level (false));
	}

	static void Menu ()
	{
		Begin ();
		// Fill runs after AddComponent, so each unset field of the script gets an object named
		// after the field.
		Fill (Obj ("MenuScript").AddComponent<MenuScript> ());
		GameObject store = Obj ("Store");
		store.AddComponent<OBMENOInApps> ().allSkus = new string[] { "noads", "unlockalldinosaurs", "unlockalllevels", "unlockalllevelsanddinosaurs" };
		store.AddComponent<OBMENOInAppManager> ();
		Fill (store.AddComponent<Store_Integer> ());
		Sound_RS sound = Tex ("Sound_Btn").gameObject.AddComponent<Sound_RS> ();
		Fill (sound);
		Fill (Obj ("ShareButtons").AddComponent<ShareButtons> ());
		Tex ("Btn_Fb").gameObject.AddComponent<ButtonScalingAnimation> ();
		Tex ("Btn_MG").gameObject.AddComponent<Btn_MGScript> ();

		// The two drag objects are made first with their GUITextures. Fill with the prefix then
		// asks for the names "Daily_DragableObj" and "Upgrade_DragableObj", and Obj returns these
		// same objects whether the field is a GUITexture or a GameObject.
		Tex ("Daily_DragableObj");
		Tex ("Upgrade_DragableObj");
		DailyReward_Scroll daily = Obj ("DailyReward").AddComponent<DailyReward_Scroll> ();
		Fill (daily, "Daily_");
		daily.Is_DailRewardPage = true;
		daily.SpeedScroll = 1;
		daily.Maxlimit = -0.5f;
		daily.Minlimit = 0.5f;
		// Positions set after Fill replace the grid cell given by Tex.
		daily.DragableObj.transform.position = new Vector3 (0.5f, 0.5f, 0);
		daily.ScrollerObj.transform.position = new Vector3 (0.36f, 0.1f, 0);

		Upgrade_Scroll upgrade = Obj ("Upgrade").AddComponent<Upgrade_Scroll> ();
		Fill (upgrade, "Upgrade_");
		upgrade.Is_UpgradePage = true;
		upgrade.SpeedScroll = 1;
		upgrade.Maxlimit = 1.5f;
		upgrade.Minlimit = 0.5f;
		upgrade.DragableObj.transform.position = new Vector3 (0.5f, 0.5f, 0);
		upgrade.ScrollerObj.transform.position = new Vector3 (0.9f, 0.495f, 0);
		upgrade.Camera_Popup.gameObject.SetActive (false);
	}

	static void Loading ()
	{
		Begin ();
		loadRotater spinner = Obj ("Spinner").AddComponent<loadRotater> ();
		spinner.bg = Tex ("bg").gameObject;
		spinner.loadingTxt = Obj ("LoadingText").AddComponent<TextMesh> ();
		Obj ("Loading_RS").AddComponent<Loading_RS> ();
	}

	static void Level (bool city)
	{
		Begin ();
		// PlayArea is filled first, because the rest of the builder reads its fields: Text_Score,
		// MissionsTask, tray, the joysticks and the panels.
		PlayArea play = Obj ("PlayArea").AddComponent<PlayArea> ();
		Fill (play);

		GameObject dino = Obj ("Dino");
		dino.AddComponent<Rigidbody> ();
		dino.AddComponent<Collider> ();
		// Nine models, MyDino1 to MyDino9, become inactive children of Dino. The array is filled
		// before Fill runs on the controller, so Fill finds no null element in it.
		GameObject[] models = new GameObject[9];
		for (int i = 0; i < models.Length; i++) {
			models [i] = Obj ("MyDino" + (i + 1));
			models [i].AddComponent<Animation> ();
			models [i].transform.parent = dino.transform;
			models [i].SetActive (false);
		}
		GameObject lookAt = Obj ("CamLookAt");
		lookAt.transform.parent = dino.transform;
		MonoBehaviour task;
		if (city) {
			dino.AddComponent<DinoController> ().MyDino = models;
			dino.AddComponent<DinoCollider> ().Text_ScoreInGame = play.Text_Score;
			task = play.MissionsTask.AddComponent<CityTaskScript> ();
		} else {
			dino.AddComponent<DinoCtrl_F> ().MyDino = models;
			dino.AddComponent<DinoCollider_F> ().Text_ScoreInGame = play.Text_Score;
			task = play.MissionsTask.AddComponent<ForestTaskScript> ();
		}
		// Fields set by hand above are not null, so Fill keeps them and only makes the rest.
		foreach (MonoBehaviour script in dino.GetComponents<MonoBehaviour> ())
			Fill (script);
		// If Fill has already made an object named BloodPart, Obj returns that one, and it is the
		// one switched off.
		Obj ("BloodPart").SetActive (false);

		// Without these entries, the task's PanelTask and BlackPng fields would get new objects
		// instead of PlayArea's Panel_Task and BlackPNG.
		made ["PanelTask"] = play.Panel_Task.gameObject;
		made ["BlackPng"] = play.BlackPNG.gameObject;
		Fill (task);
		// targetsTextures must already be an array, with at least one slot for each Tex_ field.
		// With three Tex_ fields, icons[0] to icons[2] are written. A null array or a shorter one
		// throws here.
		Texture2D[] icons = (Texture2D[])task.GetType ().GetField ("targetsTextures").GetValue (task);
		int icon = 0;
		foreach (FieldInfo f in task.GetType ().GetFields ())
			if (f.Name.StartsWith ("Tex_")) {
				GUITexture tex = (GUITexture)f.GetValue (task);
				// The mission icons start invisible (alpha 0), and each placeholder texture is
				// copied into the icon list.
				tex.color = new Color (0.5f, 0.5f, 0.5f, 0);
				icons [icon++] = (Texture2D)tex.texture;
			} else if (f.Name.StartsWith ("Text_"))
				((GUIText)f.GetValue (task)).gameObject.SetActive (false);
		// Every object made so far whose name starts with "tray" becomes a child of play.tray.
		// play.tray itself is skipped, so it is never made its own parent.
		foreach (GameObject slot in made.Values)
			if (slot.name.StartsWith ("tray") && slot != play.tray)
				slot.transform.parent = play.tray.transform;

		// Each joystick gets a different TouchPad kind. Turning off useX or useY leaves that pad
		// driving one axis only.
		play.Btn_JoyStic1.gameObject.AddComponent<TouchPadPositional> ().useX = false;
		play.Btn_JoyStic2.gameObject.AddComponent<TouchPadRelativePositional> ().useY = false;
		play.Btn_JoyStic3.gameObject.AddComponent<TouchPadSwipe> ().useY = false;

		GameObject timer = Obj ("GameTimerHandler");
		timer.AddComponent<GameTimerHandler> ().mf_LevelCompleteTimer = 60;
		play.helpopup.AddComponent<HelpPopUp> ();

		CamScript cam = Obj ("CamScript").AddComponent<CamScript> ();
		cam.Btn_Joystick = play.Btn_JoyStic1;
		cam.Target = lookAt;
		cam.trayPanel = Tex ("trayPanel").gameObject;
		cam.trayPanel.transform.parent = play.tray.transform;
		Fill (cam);
		// Four camera spots are placed around the dinosaur: 8 units away, 4 up, each turned 90°
		// further. For example, i = 1 gives (8, 4, 0) at yaw 90. Being children of Dino, they move
		// with it. The CamAtPos fields must hold GameObjects, which Fill (cam) has just made.
		Vector3[] views = { new Vector3 (0, 4, -8), new Vector3 (8, 4, 0), new Vector3 (0, 4, 8), new Vector3 (-8, 4, 0) };
		for (int i = 0; i < views.Length; i++) {
			Transform view = ((GameObject)typeof(CamScript).GetField ("CamAtPos" + (i + 1)).GetValue (cam)).transform;
			view.parent = dino.transform;
			view.localPosition = views [i];
			view.localEulerAngles = new Vector3 (10, 90 * i, 0);
		}
		// The look-at point starts at the same local spot as the first view.
		lookAt.transform.localPosition = views [0];
		GameObject mainCamera = Obj ("Main Camera");
		mainCamera.AddComponent<Camera> ();
		mainCamera.AddComponent<SmooothCamera> ();

		// The person gets the tag, Collider and Animator that Host.Hit gives to the objects it
		// makes.
		GameObject person = Obj ("Person");
		person.tag = "People";
		person.AddComponent<Collider> ();
		person.AddComponent<Animator> ();
		person.AddComponent<PeopleRunning> ();
		person.transform.localEulerAngles = new Vector3 (0, 30, 0);

		// The pause, result and mission panels start fully transparent, so Show does not list
		// them.
		Alpha (0, play.BlackPNG, play.PausePanel, play.TtlPause, play.Btn_Resume, play.Btn_Retry, play.Btn_Home, play.Btn_Mg,
			play.Btn_JoyStic1, play.Btn_JoyStic2, play.Btn_JoyStic3, play.Btn_JoyStic4, play.PopUpLevelComplete, play.Panel_LC,
			play.Stars1, play.Stars2, play.Stars3, play.ScorePanle, play.PopUpLevelFail, play.Panel_Lf, play.StarsAll, play.Panel_Task,
			Tex ("Ttl_missions"));
		// Titles are raised to y 1.5 and result texts moved to x 1.5. Both are outside the 0 to 1
		// range that Host.OnScreen accepts.
		foreach (GUITexture title in new GUITexture[] { play.Ttl_LC, play.Ttl_Lf, play.Ttl_TimesUp })
			title.transform.position = new Vector3 (title.transform.position.x, 1.5f, 0);
		foreach (GUIText text in new GUIText[] { play.Text_Score_Lc, play.Text_Time_Lc, play.Text_Total_Lc })
			text.transform.position = new Vector3 (1.5f, text.transform.position.y, 0);
		GUITexture[] shares = { play.Btn_Fb, play.Btn_Wtsap, play.Btn_Fbm, play.Btn_Tw, play.Btn_Share, play.Btn_RateUs };
		// Share buttons sit at x -0.5, left of the screen, with y from 0.15 (i = 0) to 0.85 (i =
		// 5).
		for (int i = 0; i < shares.Length; i++)
			shares [i].transform.position = new Vector3 (-0.5f, 0.15f + 0.14f * i, 0);
		// The grid position each button has now is stored as its shown place. SlideClip keeps the
		// button below the screen until PlayCount is 1.
		foreach (GUITexture button in new GUITexture[] { play.Btn_Retry_Lc, play.Btn_Home_Lc, play.Btn_Mg_LC, play.Btn_Retry_LF, play.Btn_Home_LF, play.Btn_Mg_LF }) {
			button.gameObject.AddComponent<Animator> ();
			button.gameObject.AddComponent<SlideClip> ().shown = button.transform.position;
		}
		foreach (GUITexture hint in new GUITexture[] { cam.camera_text, cam.slide_text, cam.jump_text, cam.traySlide_Text })
			hint.enabled = false;
	}

	static void Begin ()
	{
		// Every scene builder calls this first, so no object from the last scene is reused by
		// name.
		made.Clear ();
		textures = texts = 0;
	}

	static GameObject Obj (string name)
	{
		GameObject go;
		if (!made.TryGetValue (name, out go))
			made [name] = go = new GameObject (name);
		return go;
	}

	static GUITexture Tex (string name)
	{
		GameObject go = Obj (name);
		// A name asked for twice keeps its first GUITexture and its first cell.
		if (go.guiTexture != null)
			return go.guiTexture;
		GUITexture tex = go.AddComponent<GUITexture> ();
		Texture2D art = new Texture2D (1, 1);
		art.name = name;
		tex.texture = art;
		// The cell centres form a grid of 12 columns and 8 rows, filled from the top left. For
		// example, texture 13 goes to column 1, row 1: x = 1.5 / 12 = 0.125 and y = 1 - 1.5 / 8 =
		// 0.8125. The size, 0.07 × 0.1, is smaller than a cell (about 0.083 × 0.125), so the rects
		// do not overlap. From texture 96 on, y drops below 0.
		go.transform.position = new Vector3 ((textures % 12 + 0.5f) / 12, 1 - (textures / 12 + 0.5f) / 8, 0);
		go.transform.localScale = new Vector3 (0.07f, 0.1f, 1);
		textures++;
		return tex;
	}

	static GUIText Text (string name)
	{
		GameObject go = Obj (name);
		if (go.guiText != null)
			return go.guiText;
		// Texts are laid out five to a row, x from 0.1 to 0.9 and rows 0.05 apart from y 0.95
		// down. For example, text 7 goes to (0.5, 0.9).
		go.transform.position = new Vector3 (0.1f + 0.2f * (texts % 5), 0.95f - 0.05f * (texts / 5), 0);
		texts++;
		return go.AddComponent<GUIText> ();
	}

	/// <summary>Gives every unset field an object named after it (prefix first).</summary>
	static void Fill (MonoBehaviour script, string prefix = "")
	{
		// Only public instance fields are filled, and fields that already hold a value are left as
		// they are.
		foreach (FieldInfo f in script.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public)) {
			// An array field must already be allocated. Each null element i gets the name prefix +
			// field + i, so element 2 of field X is named "X2". A null array field falls to the
			// else branch, where Make returns null for an array type.
			Array array = f.GetValue (script) as Array;
			if (array != null) {
				for (int i = 0; i < array.Length; i++)
					if (array.GetValue (i) == null)
						array.SetValue (Make (f.FieldType.GetElementType (), prefix + f.Name + i), i);
			} else if (f.GetValue (script) == null)
				f.SetValue (script, Make (f.FieldType, prefix + f.Name));
		}
	}

	static object Make (Type type, string name)
	{
		if (type == typeof(GUITexture))
			return Tex (name);
		if (type == typeof(GUIText))
			return Text (name);
		// An existing Camera on the named object is reused, so two fields with the same name share
		// it.
		if (type == typeof(Camera))
			return Obj (name).GetComponent<Camera> () ?? Obj (name).AddComponent<Camera> ();
		// Each call makes a new texture, which is not cached by name.
		if (typeof(Texture).IsAssignableFrom (type)) {
			Texture2D art = new Texture2D (1, 1);
			art.name = name;
			return art;
		}
		// For any other field type, null is returned and Fill leaves the field unset.
		if (type != typeof(GameObject))
			return null;
		GameObject go = Obj (name);
		// A GameObject whose full name, including the prefix, starts with "Sound_" gets an
		// AudioSource.
		if (name.StartsWith ("Sound_") && go.audio == null)
			go.AddComponent<AudioSource> ();
		return go;
	}

	static void Alpha (float alpha, params GUITexture[] list)
	{
		foreach (GUITexture tex in list)
			tex.color = new Color (0.5f, 0.5f, 0.5f, alpha);
	}
}

/// <summary>
/// Stands in for the animation clips of the result screens' buttons: the Animator's PlayCount 1
/// slides the button in to its place, anything else keeps it below the screen.
/// </summary>
public class SlideClip : MonoBehaviour
{
	/// <summary>
	/// The position the button takes while PlayCount is 1.
	/// </summary>
	public Vector3 shown;

	void Update ()
	{
		// An unset PlayCount reads 0, so the button starts below the screen.
		bool inPlace = GetComponent<Animator> ().GetInteger ("PlayCount") == 1;
		transform.position = inPlace ? shown : new Vector3 (shown.x, -0.5f, shown.z);
	}
}
