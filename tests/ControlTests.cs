/*
 * Drives the player's controls through the host's commands and checks what each should do. The
 * arrow keys, Space, the three Btn_JoyStic touch pads, Escape with the pause menu's buttons, the
 * tutorial hints and the camera button are each covered. Every test first enters a theme from the
 * menu and clicks Panel_Task to start play. Moves are checked by asserting on the Dino's
 * transform, Rigidbody velocity and animation states.
 */
using UnityEngine;
using Xunit;

public class ControlTests : GameTest
{
	/// <summary>
	/// Level 1 of the city is built, and one frame later the mission panel is clicked away. The
	/// Dino's transform is returned for the test to check.
	/// </summary>
	static Transform StartCityMission ()
	{
		Enter ("Btn_City");
		Run ("frames 1", "click Panel_Task");
		return Find ("Dino").transform;
	}

	[Theory]
	[InlineData ("Btn_City")]
	[InlineData ("Btn_Forest")]
	public void KeysWalkRunBackAndTurnAndSpaceJumpsOnceUntilASecondLater (string theme)
	{
		Enter (theme);
		Run ("frames 1", "click Panel_Task");
		Transform dino = Find ("Dino").transform;
		Animation model = Find ("MyDino1").animation;
		// Going forward takes the Dino from x = 0 to 12.5. Going back for the same count only
		// brings it to 7.5, so backing covers 5 where running forward covered 12.5.
		Run ("key UpArrow 50");
		Assert.Equal (12.5f, dino.position.x, 1);
		Assert.True (model.IsPlaying ("RunNew"));
		Run ("key DownArrow 50");
		Assert.Equal (7.5f, dino.position.x, 1);
		Assert.Equal (-1, model ["WalkNew"].speed);
		// A short forward drag on the first pad moves the Dino on past 7.5. It also sets the walk
		// clip's speed back to 1 from the -1 used while backing.
		Run ("drag Btn_JoyStic1 0 20 20");
		Assert.True (dino.position.x > 7.6f);
		Assert.Equal (1, model ["WalkNew"].speed);
		Run ("key LeftArrow 50");
		// Turning left for this count leaves a yaw of 320, that is 40 degrees from 0.
		Assert.Equal (320, dino.eulerAngles.y, 1);
		Run ("frames 1");
		Assert.True (model.IsPlaying ("IdleNew"));
		Rigidbody body = dino.GetComponent<Rigidbody> ();
		// Two presses in a row give a single jump of 3000. Fifty frames later a further press adds
		// another 3000, reaching 6000.
		Run ("key Space 1", "key Space 1");
		Assert.Equal (3000, body.velocity.y, 1);
		Run ("frames 50", "key Space 1");
		Assert.Equal (6000, body.velocity.y, 1);
	}

	[Fact]
	public void EachTouchPadDrivesItsAxis ()
	{
		Transform dino = StartCityMission ();
		Run ("drag Btn_JoyStic1 0 100 20");
		Assert.True (dino.position.x > 1);
		Run ("drag Btn_JoyStic2 100 0 20");
		// The second pad dragged right yaws the Dino into 1..90, and the third pad dragged the
		// same way yaws it into 270..359. The rotation is reset in between so each range is
		// measured from zero.
		Assert.InRange (dino.eulerAngles.y, 1, 90);
		dino.rotation = Quaternion.identity;
		Run ("drag Btn_JoyStic3 100 0 20");
		Assert.InRange (dino.eulerAngles.y, 270, 359);
		// Once the drags end, the shared Horizontal axis must be back at zero.
		Assert.Equal (0, CrossPlatformInput.GetAxis ("Horizontal"));
	}

	[Fact]
	public void EscapeAndThePauseButtonPauseStopTimeASecondLaterThenResumeRetryHome ()
	{
		StartCityMission ();
		// A second Escape 10 frames after pausing leaves the game in play, with time running.
		Run ("key Escape 1", "frames 10", "key Escape 1", "frames 60");
		Assert.Equal (UiPage.IngamePage, Page);
		Assert.Equal (1, Time.timeScale);
		// After 48 frames the pause page is up but time still runs. Only after 2 more frames, 50
		// in all, does timeScale drop to 0.
		Run ("key Escape 1", "frames 48");
		Assert.Equal (UiPage.PausePage, Page);
		Assert.Equal (1, Time.timeScale);
		Run ("frames 2");
		Assert.Equal (0, Time.timeScale);
		Run ("key Escape 1");
		Assert.Equal (UiPage.IngamePage, Page);
		Assert.Equal (1, Time.timeScale);
		Run ("frames 50", "click Btn_Pause", "frames 60");
		Assert.Equal (0, Time.timeScale);
		Run ("click Btn_Resume");
		Assert.Equal (1, Time.timeScale);
		PlayArea level = PlayArea.myScript;
		Run ("frames 50", "click Btn_Pause", "frames 60", "click Btn_Retry", "frames 1");
		// Retry must build a new level, so the PlayArea.myScript taken before it must differ from
		// the one after.
		Assert.NotSame (level, PlayArea.myScript);
		Assert.Equal ("City_Theme", Application.loadedLevelName);
		Assert.Equal (1, Time.timeScale);
		Run ("click Panel_Task", "key Escape 1", "frames 60", "click Btn_Home");
		Assert.Equal ("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void PauseMenuButtonsIgnoreTapsUntilFadedIn ()
	{
		StartCityMission ();
		PlayArea level = PlayArea.myScript;
		// These buttons are tapped at once, before the pause menu has faded in. All three taps
		// must be ignored, so the page stays PausePage and the level is not rebuilt.
		Run ("key Escape 1", "click Btn_Resume", "click Btn_Retry", "click Btn_Home");
		Assert.Equal (UiPage.PausePage, Page);
		Assert.Same (level, PlayArea.myScript);
	}

	[Fact]
	public void TutorialHintsInOrderIgnoreHudTapsAndAreSkippedOnceShown ()
	{
		Enter ("Btn_City", false);
		Run ("frames 1");
		Assert.True (Find ("camera_text").guiTexture.enabled);
		// While the first hint shows, neither the task panel nor the pause button starts or pauses
		// the game.
		Run ("click Panel_Task", "click Btn_Pause");
		Assert.False (PlayArea.myScript.Is_GameStarted);
		Assert.Equal (UiPage.IngamePage, Page);
		// The fourth camera click moves the tutorial from the camera hint on to the slide hint.
		Run ("click Btn_Cam", "click Btn_Cam", "click Btn_Cam", "click Btn_Cam");
		Assert.False (Find ("camera_text").guiTexture.enabled);
		Assert.True (Find ("slide_text").guiTexture.enabled);
		Run ("click TimePanel", "frames 10");
		Assert.True (Find ("jump_text").guiTexture.enabled);
		Run ("key Escape 1", "frames 60", "key Escape 1", "frames 60");
		// Btn_Jump keeps its half alpha after a pause and resume.
		Assert.Equal (0.5f, Alpha ("Btn_Jump"));
		Run ("click TimePanel", "frames 10");
		Assert.True (Find ("traySlide_Text").guiTexture.enabled);
		Assert.True (HelpPopUp._helpIsDisplayed);
		Run ("click TimePanel");
		Assert.False (HelpPopUp._helpIsDisplayed);
		Assert.True (HelpPopUp._popUpshown);
		Assert.Equal ("Destroy 2X Hydrants", Text ("Text_Hydrant"));
		// A retry puts the tutorial back to defaultState but leaves the mission label unchanged.
		Run ("key Escape 1", "frames 60", "click Btn_Retry", "frames 1");
		Assert.Equal (HelpPopUp.TutorialPopUp.defaultState, HelpPopUp.btnClick);
		Assert.Equal ("Destroy 2X Hydrants", Text ("Text_Hydrant"));
	}

	[Fact]
	public void CameraButtonCyclesFourViewsAndTheCameraFollowsTheTarget ()
	{
		Transform dino = StartCityMission ();
		Transform target = Find ("CamLookAt").transform;
		// Each click is followed by 200 frames, enough for CamLookAt to settle within 0.1 of the
		// next view. The fourth click returns it to CamAtPos1.
		foreach (string view in new[] { "CamAtPos2", "CamAtPos3", "CamAtPos4", "CamAtPos1" }) {
			Run ("click Btn_Cam", "frames 200");
			Assert.True (Vector3.Distance (target.localPosition, Find (view).transform.localPosition) < 0.1f, view);
		}
		Assert.Equal (HelpPopUp.TutorialPopUp.defaultState, HelpPopUp.btnClick);
		dino.position = new Vector3 (50, 0, 0);
		Run ("frames 1");
		Transform camera = Find ("Main Camera").transform;
		// Distance is measured flat on x and z, so height does not count. With the Dino moved to x
		// = 50 it must start above 40 and close to about 10.
		System.Func<float> apart = () => Vector3.Distance (new Vector3 (camera.position.x, 0, camera.position.z), new Vector3 (target.position.x, 0, target.position.z));
		Assert.True (apart () > 40);
		Run ("frames 200");
		Assert.Equal (10, apart (), 1);
	}
}
