/*
 * Plays missions from start to end and checks counts, scores, unlocks, timers and each level's
 * list of targets. Tests set PlayerPrefs keys such as Current1Level or GameMode before entering a
 * theme, so the level built uses those values. They then send "hit" commands and frame counts to
 * the host. Results are read from GUIText labels, the task scripts' fields and the current UiPage.
 * Reflection over the task scripts' Count_, Text_ and Tex_ fields lets one test cover every level
 * of both themes.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	/// <summary>The mission panel and title are up, with the label on screen.</summary>
	static void AssertMissionShown (string label)
	{
		// The label's world x must lie between 0 and 1, which is where this check treats a label
		// as on screen.
		Assert.NotNull (Find ("Panel_Task"));
		Assert.NotNull (Find ("Ttl_missions"));
		Assert.InRange (Find (label).transform.position.x, 0, 1);
	}

	[Fact]
	public void CityMissionCountsHitsAndCompletesWithTheScoreAndTheNextLevelUnlocked ()
	{
		Enter ("Btn_City");
		Run ("frames 1");
		// Before play starts the panel and the hydrant icon are both at half alpha.
		Assert.Equal (0.5f, Alpha ("Panel_Task"));
		Assert.Equal (0.5f, Alpha ("Tex_Hydrant"));
		Assert.Equal ("Destroy 2X Hydrants", Text ("Text_Hydrant"));
		Run ("click Panel_Task");
		Assert.True (PlayArea.myScript.Is_GameStarted);
		Assert.Null (Find ("Panel_Task"));
		// The tray's first slot is for the only target, showing 0 of 2 with the Tex_Hydrant icon.
		Assert.Equal ("0 / 2", Text ("trayCountValues0"));
		Assert.Equal ("Tex_Hydrant", Find ("trayTextures0").guiTexture.texture.name);
		Run ("hit Hydrant", "frames 1");
		// One hydrant hit scores 5 and counts 1 of 2 on both the HUD label and the tray.
		Assert.Equal ("5", Text ("Text_Score"));
		Assert.Equal ("1 / 2", Text ("Text_TargetCount"));
		Assert.Equal ("1 / 2", Text ("trayCountValues0"));
		Run ("hit Hydrant", "frames 1");
		Assert.Equal (UiPage.LevelCompletePage, Page);
		// After 150 frames the Level Complete screen shows 10, two hits at 5 each. Level 2 of the
		// city is unlocked and an interstitial is logged.
		Run ("frames 150");
		Assert.Equal ("10", Text ("Text_Score_Lc"));
		Assert.Equal (2, PlayerPrefs.GetInt (MyGameprefs.UnLckLevels1));
		Assert.Contains ("Ad: interstitial on the LevelComplete page", log.ToString ());
		// TaskIn is called by hand after completion to check that the mission panel can come up
		// again.
		CityTaskScript.myScript.TaskIn ();
		AssertMissionShown ("Text_Hydrant");
	}

	[Fact]
	public void ForestMissionCountsStagsFlungByTheMovingDinosaurAndCompletes ()
	{
		Enter ("Btn_Forest");
		Run ("frames 1");
		Assert.Equal ("Kill 3X Stags", Text ("Text_Stag"));
		Run ("click Panel_Task", "key UpArrow 50");
		Assert.Equal (12.5f, Find ("Dino").transform.position.x, 1);
		Run ("hit Stag");
		// A stag hit by the moving Dino is flung, leaving Stag1 with an x velocity of 500.
		Assert.Equal (500, Find ("Stag1").rigidbody.velocity.x, 1);
		Run ("hit Stag", "hit Stag", "frames 1");
		Assert.Equal ("3 / 3", Text ("trayCountValues0"));
		Assert.Equal (UiPage.LevelCompletePage, Page);
		Run ("frames 100");
		// Three stags end on a score of 150 on the Level Complete screen.
		Assert.Equal ("150", Text ("Text_Score_Lc"));
		Assert.Equal (2, PlayerPrefs.GetInt (MyGameprefs.UnLckLevels2));
	}

	[Fact]
	public void MissionLevelFailsWhenTheTimeRunsOutAndIgnoresInputAfterwards ()
	{
		Enter ("Btn_City");
		// Twenty-four frames into play the timer shows 29.
		Run ("frames 1", "click Panel_Task", "frames 24");
		Assert.Equal ("29", Text ("Text_Time"));
		// The level has not failed after 1424 frames of play, but it has after 1524, so the time
		// runs out between the two.
		Run ("frames 1400");
		Assert.False (GameTimerHandler.myScript.Is_LevelFail);
		Run ("frames 100");
		Assert.True (GameTimerHandler.myScript.Is_LevelFail);
		Assert.Equal (UiPage.LevelFailPage, Page);
		Vector3 at = Find ("Dino").transform.position;
		// Once failed, the Dino must stay exactly where it was while the forward key is held.
		Run ("key UpArrow 20");
		Assert.Equal (at, Find ("Dino").transform.position);
	}

	[Fact]
	public void InfiniteModeHasNoTargetsNoTutorialAndEndsWithTimesUp ()
	{
		// GameMode 1 is the mode this test checks for no mission objects, no tutorial help and an
		// empty target label.
		PlayerPrefs.SetInt (MyGameprefs.GameMode, 1);
		Enter ("Btn_City", false);
		Run ("frames 1");
		Assert.False (HelpPopUp._helpIsDisplayed);
		Assert.Null (Find ("MissionsTask"));
		Assert.Equal ("", Text ("Text_TargetCount"));
		Run ("frames 3000");
		Assert.True (GameTimerHandler.myScript.Is_LevelFail);
		Run ("frames 50");
		// Fifty frames after failing, Ttl_TimesUp has reached y = 0.8 and Panel_Lf is at half
		// alpha.
		Assert.Equal (0.8f, Find ("Ttl_TimesUp").transform.position.y, 3);
		Assert.Equal (0.5f, Alpha ("Panel_Lf"));
		// Escape on the fail screen must not pause, so the page stays LevelFailPage and PausePanel
		// stays invisible.
		Run ("key Escape 1", "frames 60");
		Assert.Equal (UiPage.LevelFailPage, Page);
		Assert.Equal (0, Alpha ("PausePanel"));
	}

	[Fact]
	public void AfterTheLevelNextLevelRetryAfterFailureAndHome ()
	{
		// Level 5 is already unlocked, so completing level 1 must keep the value at 5 rather than
		// lower it to 2.
		PlayerPrefs.SetInt (MyGameprefs.UnLckLevels1, 5);
		CompleteCityLevel ();
		Assert.Equal (5, PlayerPrefs.GetInt (MyGameprefs.UnLckLevels1));
		// The pause button does nothing on the Level Complete page, leaving that page up and time
		// running.
		Run ("click Btn_Pause", "frames 60");
		Assert.Equal (UiPage.LevelCompletePage, Page);
		Assert.Equal (1, Time.timeScale);
		// Btn_Retry_Lc reloads City_Theme at level 2, whose label reads on two lines "Destroy\n3X
		// Hydrants".
		Run ("click Btn_Retry_Lc", "frames 3");
		Assert.Equal ("City_Theme", Application.loadedLevelName);
		Assert.Equal (2, CityTaskScript.myScript.CurrentLevel);
		Assert.Equal ("Destroy\n3X Hydrants", Text ("Text_Hydrant"));
		// 3150 frames run past the time limit, so the level fails. Btn_Retry_LF must then rebuild
		// the same level 2, not yet started.
		Run ("click Panel_Task", "frames 3150", "click Btn_Retry_LF", "frames 3");
		Assert.Equal (2, CityTaskScript.myScript.CurrentLevel);
		Assert.False (PlayArea.myScript.Is_GameStarted);
		Assert.Equal ("Destroy\n3X Hydrants", Text ("Text_Hydrant"));
		Run ("click Panel_Task", "frames 3150", "click Btn_Home_LF", "frames 1");
		Assert.Equal ("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void OnlyFirstHitsScoreAndTargetsCountUpToTheLevelsCount ()
	{
		Enter ("Btn_City");
		// After these hits the score is 5 and one target is counted.
		Run ("frames 1", "click Panel_Task", "hit Hydrant", "hit Hydrant1", "frames 160", "hit Hydrant1");
		Assert.Equal (5, DinoCollider.myScript.ScoreInGame);
		Assert.Equal (1, CityTaskScript.myScript.TargetCountDone);
		// The garbage can adds 3, for 8, and the bench adds 4, for 12.
		Run ("hit GarbageCan");
		Assert.Equal ("8", Text ("Text_Score"));
		Run ("hit Bench");
		Assert.Equal ("12", Text ("Text_Score"));
		// Two person hits add 25 in all, for 37. Count_People counts only one of them.
		Run ("hit Person", "hit Person");
		Assert.Equal ("37", Text ("Text_Score"));
		Assert.Equal (1, DinoCollider.myScript.Count_People);
		// Count_Hydrant reaches 3, but TargetCountDone stops at 2, the level's count, while both
		// hits still score, for 47.
		Run ("hit Hydrant", "hit Hydrant");
		Assert.Equal (3, DinoCollider.myScript.Count_Hydrant);
		Assert.Equal (2, CityTaskScript.myScript.TargetCountDone);
		Assert.Equal (47, DinoCollider.myScript.ScoreInGame);
	}

	[Theory]
	[InlineData (2, "Hydrant Hydrant Hydrant Electric_Boxes Electric_Boxes")]
	[InlineData (3, "Hydrant Hydrant Hydrant Electric_Boxes Electric_Boxes Tree_Tall Tree_Tall")]
	[InlineData (5, "Hydrant Hydrant Hydrant Hydrant Hydrant Electric_Boxes Electric_Boxes Tree_Tall Tree_Tall MailBox MailBox Home_Container Home_Container Home_Container")]
	[InlineData (8, "Vehicle Vehicle Vehicle Vehicle Vehicle StreetLight StreetLight StreetLight StreetLight StreetLight Person People")]
	public void TheHitThatMeetsTheLastTargetCompletesTheLevel (int level, string hits)
	{
		PlayerPrefs.SetInt (MyGameprefs.Current1Level, level);
		Enter ("Btn_City");
		Run ("frames 1", "click Panel_Task");
		// Completion is checked before every hit. This proves no earlier hit in the list finishes
		// the level and only the last one does.
		foreach (string hit in hits.Split (' ')) {
			Assert.False (DinoCollider.myScript.Is_LeveComplete);
			Run ("hit " + hit);
		}
		Assert.True (DinoCollider.myScript.Is_LeveComplete);
	}

	[Fact]
	public void ForestApatosaurusScoresAndCountsEveryHitShowsTheScoreAndTheMissionCanShowAgain ()
	{
		PlayerPrefs.SetInt (MyGameprefs.Current2Level, 8);
		Enter ("Btn_Forest");
		// For forest level 8 a DinoChild1 hit counts in the third tray slot as 1 of 2.
		Run ("frames 1", "click Panel_Task", "hit DinoChild1");
		Assert.Equal ("1 / 2", Text ("trayCountValues2"));
		Run ("hit Cow");
		// After the DinoChild1 and Cow hits the score reads 600.
		Assert.Equal ("600", Text ("Text_Score"));
		ForestTaskScript.myScript.TaskIn ();
		AssertMissionShown ("Text_Apatosaurus");
	}

	[Fact]
	public void HitsInInfiniteModeNeverCompleteALevel ()
	{
		PlayerPrefs.SetInt (MyGameprefs.GameMode, 1);
		Enter ("Btn_City");
		Run ("frames 1", "hit Hydrant", "frames 2");
		Assert.Equal (UiPage.IngamePage, Page);
		// Host.Start brings the game back to the menu, so the forest is entered fresh in the same
		// test.
		Host.Start ();
		Enter ("Btn_Forest");
		Run ("frames 1", "hit Tree", "hit Stag", "frames 2");
		Assert.Equal (UiPage.IngamePage, Page);
	}

	/// <summary>
	/// Every level's mission shows the icon and a label with the count of each target and of no
	/// other kind, the total is their sum, and the tray lists them in order with their counts.
	/// </summary>
	[Fact]
	public void EachLevelShowsExactlyItsTargetsWithTheirCountsAndTotal ()
	{
		foreach (string theme in new[] { "City_Theme", "Forest_Final" })
			for (int level = 1; level <= (theme == "City_Theme" ? 25 : 10); level++) {
				PlayerPrefs.SetInt (theme == "City_Theme" ? MyGameprefs.Current1Level : MyGameprefs.Current2Level, level);
				HelpPopUp._popUpshown = true;
				Player.Load (theme);
				Run ("frames 1");
				MonoBehaviour task = theme == "City_Theme" ? CityTaskScript.myScript : ForestTaskScript.myScript;
				List<string> kinds = new List<string> ();
				List<int> counts = new List<int> ();
				// Every public field named Count_<kind> names one target kind, and the same kind
				// names the Text_ and Tex_ fields. For example "Count_Hydrant" minus its
				// 6-character prefix gives "Hydrant", which leads to Text_Hydrant and Tex_Hydrant.
				foreach (FieldInfo f in task.GetType ().GetFields ())
					if (f.Name.StartsWith ("Count_")) {
						string kind = f.Name.Substring (6), where = theme + " " + level + " " + kind;
						int count = (int)f.GetValue (task);
						GUIText label = (GUIText)task.GetType ().GetField ("Text_" + kind).GetValue (task);
						GUITexture icon = (GUITexture)task.GetType ().GetField ("Tex_" + kind).GetValue (task);
						// A label is active, and an icon has alpha above 0, exactly when its count
						// is above zero.
						Assert.True (count > 0 == label.gameObject.activeSelf, where);
						Assert.True (count > 0 == icon.color.a > 0, where);
						if (count > 0) {
							// With a count of 2 and the kind Hydrant, the pattern matches "2X
							// Hydrant" or "2 X Hydrant" starting at a word edge. That covers
							// labels such as "Destroy 2X Hydrants" and "Destroy\n3X Hydrants".
							Assert.Matches ("\\b" + count + " ?X ?" + kind, label.text);
							kinds.Add (kind);
							counts.Add (count);
						}
					}
				int total = 0;
				counts.ForEach (count => total += count);
				// TargetCount must equal the sum of the kinds' counts.
				Assert.Equal (total, (int)task.GetType ().GetField ("TargetCount").GetValue (task));
				Run ("click Panel_Task");
				// Five tray slots are checked. The first kinds.Count slots show the kinds in the
				// order GetFields listed them, each at 0, and the rest have no texture.
				for (int i = 0; i < 5; i++) {
					Texture shown = Find ("trayTextures" + i).guiTexture.texture;
					Assert.Equal (i < kinds.Count ? "Tex_" + kinds [i] : null, shown == null ? null : shown.name);
					if (i < kinds.Count)
						Assert.Equal ("0 / " + counts [i], Text ("trayCountValues" + i));
				}
			}
	}
}
