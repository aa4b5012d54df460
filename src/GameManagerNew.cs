/*
 * Keeps which page of the level's UI is open. It lives across scene loads (DontDestroyOnLoad in
 * Awake).
 */
using UnityEngine;

public enum UiPage {
	IngamePage,
	PausePage,
	LevelCompletePage,
	LevelFailPage
}

public class GameManagerNew : SA_Singleton<GameManagerNew> {
	public UiPage btnClick;

	void Awake () {
		DontDestroyOnLoad (gameObject);
	}
}
