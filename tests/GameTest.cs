/*
 * Base of the tests: each starts a new game at Menu with empty saved data and the game's statics
 * reset, and drives it with the example host's commands; the game's log is captured.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class GameTest
{
	protected static readonly string prefsFile = Path.Combine (Path.GetTempPath (), "game-tests-" + Environment.ProcessId + ".txt");
	protected readonly StringWriter log = new StringWriter ();

	static GameTest ()
	{
		Environment.SetEnvironmentVariable ("PLAYERPREFS", prefsFile);
	}

	protected GameTest ()
	{
		Console.SetOut (log);
		Player.PointerUp ();
		PlayerPrefs.DeleteAll ();
		HelpPopUp._popUpshown = HelpPopUp._helpIsDisplayed = false;
		HelpPopUp.btnClick = HelpPopUp.TutorialPopUp.defaultState;
		MenuScript.retryBtnPress = false;
		Sound_RS.Sound = true;
		Time.timeScale = 1;
		Host.Start ();
	}

	protected static void Run (params string[] commands)
	{
		foreach (string command in commands)
			Host.Run (command);
	}

	/// <summary>From the menu into a theme's level, built and not yet started.</summary>
	protected static void Enter (string button, bool tutorialShown = true)
	{
		HelpPopUp._popUpshown = tutorialShown;
		Run ("click " + button);
	}

	/// <summary>Level 1 of the city from the menu to the Level Complete screen with its buttons in.</summary>
	protected static void CompleteCityLevel ()
	{
		Enter ("Btn_City");
		Run ("frames 1", "click Panel_Task", "hit Hydrant", "hit Hydrant", "frames 200");
	}

	protected static GameObject Find (string name) { return GameObject.Find (name); }

	protected static string Text (string name) { return Find (name).guiText.text; }

	protected static float Alpha (string name) { return Find (name).guiTexture.color.a; }

	protected static UiPage Page { get { return GameManagerNew.Instance.btnClick; } }
}
