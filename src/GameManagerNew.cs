/*
 * Keeps which page of the level's UI is open. It lives across scene loads, because SA_Singleton
 * hands out null for good once its instance has been destroyed.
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
