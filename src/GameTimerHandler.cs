/*
 * The level's countdown. It runs while the mission is being played (PlayArea's Is_GameStarted), or
 * from the start in infinite mode (gameMode 1), and shows the whole seconds left in PlayArea's
 * Text_Time. When the scene's collider reports the level complete it stops and calls
 * LevelCompleteIn once; when the time runs out first it sets Is_LevelFail and calls TimesUpIn in
 * infinite mode, else LevelFailIn, once.
 */
using UnityEngine;

public class GameTimerHandler : MonoBehaviour {
	public static GameTimerHandler myScript;

	public int gameMode;
	/// <summary>
	/// Seconds left. The task scripts set it for each level; infinite mode keeps the scene's value.
	/// </summary>
	public float mf_LevelCompleteTimer;
	public bool Is_LevelFail;
	bool Is_LevelOver;

	void Awake () {
		myScript = this;
		gameMode = PlayerPrefs.GetInt (MyGameprefs.GameMode);
	}

	void Update () {
		if (Is_LevelOver || (!PlayArea.myScript.Is_GameStarted && gameMode != 1))
			return;

		bool levelComplete;
		if (Application.loadedLevelName == "City_Theme")
			levelComplete = DinoCollider.myScript.Is_LeveComplete;
		else
			levelComplete = DinoCollider_F.myScript.Is_LeveComplete;

		if (levelComplete) {
			Is_LevelOver = true;
			PlayArea.myScript.LevelCompleteIn ();
			return;
		}

		mf_LevelCompleteTimer -= Time.deltaTime;
		if (mf_LevelCompleteTimer <= 0) {
			mf_LevelCompleteTimer = 0;
			Is_LevelFail = true;
			Is_LevelOver = true;
			if (gameMode == 1)
				PlayArea.myScript.TimesUpIn ();
			else
				PlayArea.myScript.LevelFailIn ();
		}
		PlayArea.myScript.Text_Time.text = "" + (int)mf_LevelCompleteTimer;
	}
}
