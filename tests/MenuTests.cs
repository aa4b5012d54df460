/*
 * Checks the menu scene. This covers first-run defaults in PlayerPrefs, the Loading scene and its
 * dotted text, and the store's buy buttons with their granted and failed purchases. It also covers
 * the sound toggle and the share and more-games buttons. Some tests drive the pointer by hand with
 * Player.PointerDown, PointerMove and PointerUp to control when a press ends. Results are read
 * from PlayerPrefs, the loaded scene name, which buttons still exist, AudioListener.volume and the
 * captured log.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void FirstRunGetsDefaultsAndAThemeButtonGoesThroughLoadingIntoTheLevel ()
	{
		// A level value set before the menu's first frame must survive the defaults written on
		// that frame.
		PlayerPrefs.SetInt (MyGameprefs.Current1Level, 4);
		// The pointer is only pressed here, so the test can check the keys and the Loading scene
		// on the next frame. Release then comes at 632.
		Player.PointerDown (Find ("Btn_City").guiTexture.GetScreenRect ().center);
		Player.Frame ();
		Assert.Equal (4, PlayerPrefs.GetInt (MyGameprefs.Current1Level));
		// With empty saved data, each of these keys is set to 1.
		foreach (string key in new[] { MyGameprefs.SelectedDino, MyGameprefs.Current2Level, MyGameprefs.UnLckLevels1, MyGameprefs.UnLckLevels2 })
			Assert.Equal (1, PlayerPrefs.GetInt (key));
		Assert.Equal ("Loading", Application.loadedLevelName);
		Assert.Equal ("Loading.", Find ("LoadingText").GetComponent<TextMesh> ().text);
		Player.PointerUp ();
		Run ("frames 2");
		Assert.Equal ("City_Theme", Application.loadedLevelName);
		Assert.Equal (4, CityTaskScript.myScript.CurrentLevel);
	}

	[Fact]
	public void LoadingTextGrowsToThreeDotsThenStartsAgain ()
	{
		Player.Load ("Loading");
		// Loading_RS is disabled so the scene stays on Loading while the text is watched for 120
		// frames.
		UnityEngine.Object.FindObjectOfType<Loading_RS> ().enabled = false;
		TextMesh text = Find ("LoadingText").GetComponent<TextMesh> ();
		List<string> seen = new List<string> { text.text };
		for (int i = 0; i < 120; i++) {
			Player.Frame ();
			// Only changes are recorded. The text must run through one, two and three dots and
			// then back to one.
			if (seen [seen.Count - 1] != text.text)
				seen.Add (text.text);
		}
		Assert.Equal (new[] { "Loading.", "Loading..", "Loading...", "Loading." }, seen);
	}

	[Fact]
	public void EachBuyButtonAsksForItsSkuAndStaysUnpaid ()
	{
		Run ("frames 1", "click Btn_Buy_NoAds", "click Btn_Buy_UnLckAllDino", "click Btn_Buy_UnLckLvlnDino", "click Btn_Buy_UnlockAllLevels", "frames 2");
		// Each button logs a purchase failure with its own sku.
		foreach (string sku in new[] { "noads", "unlockalldinosaurs", "unlockalllevelsanddinosaurs", "unlockalllevels" })
			Assert.Contains ("purchaseFailedEvent: Billing is not available: " + sku, log.ToString ());
		Assert.Equal ("", PlayerPrefs.GetString ("NoAds"));
		Assert.Equal (0, PlayerPrefs.GetInt ("UnlockAllDinosaurs"));
		Assert.Equal (1, PlayerPrefs.GetInt (MyGameprefs.UnLckLevels1));
		Assert.NotNull (Find ("Btn_Buy_NoAds"));
	}

	/// <summary>
	/// A GooglePurchase is made with the productId at that index of allSkus. It is handed straight
	/// to purchaseSucessEvent as if the store had confirmed it.
	/// </summary>
	static void Grant (int sku)
	{
		GooglePurchase purchase = new GooglePurchase ();
		purchase.productId = OBMENOInApps.Instance.allSkus [sku];
		OBMENOInApps.Instance.purchaseSucessEvent (purchase);
	}

	[Fact]
	public void GrantedPurchasesUnlockHideTheOwnedButtonsAndStopAds ()
	{
		Run ("frames 1");
		// The purchase at index 3 unlocks all 25 city levels, all 10 forest levels and UnLckDino9.
		// Once the menu reloads, only Btn_Buy_UnlockAllLevels is gone.
		Grant (3);
		Assert.Equal (25, PlayerPrefs.GetInt (MyGameprefs.UnLckLevels1));
		Assert.Equal (10, PlayerPrefs.GetInt (MyGameprefs.UnLckLevels2));
		Assert.Equal ("true", PlayerPrefs.GetString (MyGameprefs.UnLckDino9));
		Player.Load ("Menu");
		Run ("frames 1");
		Assert.Null (Find ("Btn_Buy_UnlockAllLevels"));
		Assert.NotNull (Find ("Btn_Buy_UnLckLvlnDino"));
		Grant (1);
		// With indexes 1 and 0 also granted, every buy button is gone. A completed level then logs
		// its own ad line and no interstitial.
		Grant (0);
		Player.Load ("Menu");
		Run ("frames 1");
		foreach (string button in new[] { "Btn_Buy_NoAds", "Btn_Buy_UnLckAllDino", "Btn_Buy_UnLckLvlnDino", "Btn_Buy_UnlockAllLevels" })
			Assert.Null (Find (button));
		CompleteCityLevel ();
		Assert.Contains ("Level Complete Ad Here", log.ToString ());
		Assert.DoesNotContain ("Ad: interstitial", log.ToString ());
	}

	[Fact]
	public void StoreKeepsTheLevelPackUntilTheForestIsFullyUnlockedToo ()
	{
		PlayerPrefs.SetInt (MyGameprefs.UnLckLevels1, 25);
		// The city fully unlocked at 25 but the forest at 9 of 10 keeps the level pack button.
		PlayerPrefs.SetInt (MyGameprefs.UnLckLevels2, 9);
		Run ("frames 1");
		Assert.NotNull (Find ("Btn_Buy_UnlockAllLevels"));
	}

	[Fact]
	public void SoundToggleShareAndMoreGamesButtonsRespond ()
	{
		Run ("frames 1", "click Sound_Btn");
		Assert.Equal ("Sound_Off_Texture", Find ("Sound_Btn").guiTexture.texture.name);
		Assert.Equal (0, AudioListener.volume);
		Player.Load ("Menu");
		Run ("frames 1");
		// The off state is kept when the menu is loaded again.
		Assert.Equal ("Sound_Off_Texture", Find ("Sound_Btn").guiTexture.texture.name);
		Assert.Equal (0, AudioListener.volume);
		// A press that starts off the button and is released over it must not toggle the sound.
		Player.PointerDown (Vector2.zero);
		Run ("frames 1");
		Player.PointerMove (Find ("Sound_Btn").guiTexture.GetScreenRect ().center);
		Player.PointerUp ();
		Run ("frames 1");
		Assert.Equal (0, AudioListener.volume);
		Run ("click Sound_Btn");
		Assert.Equal ("Sound_On_Texture", Find ("Sound_Btn").guiTexture.texture.name);
		Assert.Equal (1, AudioListener.volume);

		Run ("click Btn_Wats", "click Btn_MG");
		Assert.Contains ("This is Btn_Wats", log.ToString ());
		Assert.Contains ("Would open the more-games page", log.ToString ());
		// With Btn_MG's alpha set to 0, a further click must not log again, so the phrase stays in
		// the log just once.
		Find ("Btn_MG").guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0);
		Run ("click Btn_MG");
		Assert.Equal (2, log.ToString ().Split ("more-games page").Length);
	}
}
