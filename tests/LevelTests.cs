using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	[Fact]
	public void CityMissionCountsHitsAndCompletesWithTheScoreAndTheNextLevelUnlocked ()
	{
		Enter ("Btn_City");
		Run ("frames 1");
		Assert.Equal (0.5f, Alpha ("Panel_Task"));
		Assert.Equal (0.5f, Alpha ("Tex_Hydrant"));
		Assert.Equal ("Destroy 2X Hydrants", Text ("Text_Hydrant"));
		Run ("click Panel_Task");
		Assert.True (PlayArea.mYScript.Is_GameStarted);
		Assert.Null (Find ("Panel_Task"));
		Assert.Equal ("0 / 2", Text ("trayCountValues0"));
		Assert.Equal ("Tex_Hydrant", Find ("trayTextures0").guiTexture.texture.name);
		Run ("hit Hydrant", "frames 1");
		Assert.Equal ("5", Text ("Text_Score"));
		Assert.Equal ("1 / 2", Text ("Text_TargetCount"));
		Assert.Equal ("1 / 2", Text ("trayCountValues0"));
		Run ("hit Hydrant", "frames 1");
		Assert.Equal (UiPage.LevelCompletePage, Page);
		Run ("frames 150");
		Assert.Equal ("10", Text ("Text_Score_Lc"));
		Assert.Equal (2, PlayerPrefs.GetInt (MyGameprefs.UnLckLevels1));
		Assert.Contains ("Ad: interstitial on the LevelComplete page", log.ToString ());
	}

	[Fact]
	public void ForestMissionCountsStagsFlungByTheMovingDinosaurAndCompletes ()
	{
		Enter ("Btn_Forest");
		Run ("frames 1");
		Assert.Equal ("Kill 3X Stags", Text ("Text_Stag"));
		Run ("click Panel_Task", "key UpArrow 50");
		Assert.Equal (20, Find ("Dino").transform.position.x, 1);
		Run ("hit Stag");
		Assert.Equal (500, Find ("Stag1").rigidbody.velocity.x, 1);
		Run ("hit Stag", "hit Stag", "frames 1");
		Assert.Equal ("3 / 3", Text ("trayCountValues0"));
		Assert.Equal (UiPage.LevelCompletePage, Page);
		Run ("frames 100");
		Assert.Equal ("150", Text ("Text_Score_Lc"));
		Assert.Equal (2, PlayerPrefs.GetInt (MyGameprefs.UnLckLevels2));
	}

	[Fact]
	public void MissionLevelFailsWhenTheTimeRunsOutAndIgnoresInputAfterwards ()
	{
		Enter ("Btn_City");
		Run ("frames 1", "click Panel_Task", "frames 24");
		Assert.Equal ("29", Text ("Text_Time"));
		Run ("frames 1400");
		Assert.False (GameTimerHandler.myScript.Is_LevelFail);
		Run ("frames 100");
		Assert.True (GameTimerHandler.myScript.Is_LevelFail);
		Assert.Equal (UiPage.LevelFailPage, Page);
		Vector3 at = Find ("Dino").transform.position;
		Run ("key UpArrow 20");
		Assert.Equal (at, Find ("Dino").transform.position);
	}

	[Fact]
	public void InfiniteModeHasNoTargetsNoTutorialAndEndsWithTimesUp ()
	{
		PlayerPrefs.SetInt (MyGameprefs.GameMode, 1);
		Enter ("Btn_City", false);
		Run ("frames 1");
		Assert.False (HelpPopUp._helpIsDisplayed);
		Assert.Null (Find ("MissionsTask"));
		Assert.Equal ("", Text ("Text_TargetCount"));
		Run ("frames 3000");
		Assert.True (GameTimerHandler.myScript.Is_LevelFail);
		Run ("frames 50");
		Assert.Equal (0.8f, Find ("Ttl_TimesUp").transform.position.y, 3);
		Assert.Equal (0.5f, Alpha ("Panel_Lf"));
	}

	[Fact]
	public void AfterTheLevelNextLevelRetryAfterFailureAndHome ()
	{
		CompleteCityLevel ();
		Run ("click Btn_Retry_Lc", "frames 3");
		Assert.Equal ("City_Theme", Application.loadedLevelName);
		Assert.Equal (2, CityTaskScript.myScript.CurrentLevel);
		Assert.Equal ("Destroy\n3X Hydrants", Text ("Text_Hydrant"));
		Run ("click Panel_Task", "frames 3150", "click Btn_Retry_LF", "frames 3");
		Assert.Equal (2, CityTaskScript.myScript.CurrentLevel);
		Assert.False (PlayArea.mYScript.Is_GameStarted);
		Assert.Equal ("Destroy\n3X Hydrants", Text ("Text_Hydrant"));
		Run ("click Panel_Task", "frames 3150", "click Btn_Home_LF", "frames 1");
		Assert.Equal ("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void OnlyFirstHitsScoreAndTargetsCountUpToTheLevelsCount ()
	{
		Enter ("Btn_City");
		Run ("frames 1", "click Panel_Task", "hit Hydrant", "hit Hydrant1", "frames 160", "hit Hydrant1");
		Assert.Equal (5, DinoCollider.myScript.ScoreInGame);
		Assert.Equal (1, CityTaskScript.myScript.TargetCountDone);
		Run ("hit Hydrant", "hit Hydrant");
		Assert.Equal (3, DinoCollider.myScript.Count_Hydrant);
		Assert.Equal (2, CityTaskScript.myScript.TargetCountDone);
		Assert.Equal (15, DinoCollider.myScript.ScoreInGame);
	}

	[Fact]
	public void HitsInInfiniteModeNeverCompleteALevel ()
	{
		PlayerPrefs.SetInt (MyGameprefs.GameMode, 1);
		Enter ("Btn_City");
		Run ("frames 1", "hit Hydrant", "frames 2");
		Assert.Equal (UiPage.IngamePage, Page);
		Host.Start ();
		Enter ("Btn_Forest");
		Run ("frames 1", "hit Tree", "hit Stag", "frames 2");
		Assert.Equal (UiPage.IngamePage, Page);
	}

	[Theory]
	[InlineData (8, 12, "Tex_Apatosaurus")]
	[InlineData (9, 14, "Tex_Bear")]
	[InlineData (10, 17, "Tex_Cow")]
	public void ForestLevelsEightToTenShowTheirMission (int level, int targets, string icon)
	{
		PlayerPrefs.SetInt (MyGameprefs.Current2Level, level);
		Enter ("Btn_Forest");
		Run ("frames 1");
		Assert.Equal (targets, ForestTaskScript.myScript.TargetCount);
		Assert.Equal (0.5f, Alpha ("Tex_Apatosaurus"));
		Assert.Equal (0.5f, Alpha (icon));
	}
}
