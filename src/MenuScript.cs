/*
 * Menu scene: gives a first run its saved defaults, sends a retry or next level on through the
 * loading scene, and starts the city or the forest from their buttons.
 */
using UnityEngine;

public class MenuScript : MonoBehaviour {
	/// <summary>
	/// Set by the level's retry and next-level buttons; Loading_RS.levelName still names that level.
	/// </summary>
	public static bool retryBtnPress;

	public GUITexture Btn_City;
	public GUITexture Btn_Forest;

	void Start () {
		SetDefault (MyGameprefs.SelectedDino);
		SetDefault (MyGameprefs.Current1Level);
		SetDefault (MyGameprefs.Current2Level);
		SetDefault (MyGameprefs.UnLckLevels1);
		SetDefault (MyGameprefs.UnLckLevels2);
		if (retryBtnPress) {
			retryBtnPress = false;
			Application.LoadLevel ("Loading");
		}
	}

	void SetDefault (string key) {
		if (!PlayerPrefs.HasKey (key))
			PlayerPrefs.SetInt (key, 1);
	}

	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			ButtonEventDown (Input.mousePosition);
		}
	}

	void ButtonEventDown (Vector3 Pos) {
		if (Btn_City.GetScreenRect ().Contains (Pos)) {
			Loading_RS.levelName = "City_Theme";
			Application.LoadLevel ("Loading");
		}
		if (Btn_Forest.GetScreenRect ().Contains (Pos)) {
			Loading_RS.levelName = "Forest_Final";
			Application.LoadLevel ("Loading");
		}
	}
}
