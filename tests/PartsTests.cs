/*
 * Checks smaller parts of the game. These are the share and rate buttons, the scroll lists, a
 * button's pop, the people's running path and native popups. The texture loader, SA_IdFactory and
 * SA_Singleton are checked too. Most tests drive frames through Run or Player.Frame and then
 * assert on transforms, the log or the prefs file. The texture loader fetches on a background task
 * through WWW, so its test sleeps between frames until both callbacks have come in.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

public class PartsTests : GameTest
{
	[Fact]
	public void InGameShareAndRateButtonsRespond ()
	{
		CompleteCityLevel ();
		Run ("click Btn_Share", "click Btn_RateUs");
		Assert.Contains ("Would open the share sheet", log.ToString ());
		// Rate Us is expected to log an OpenURL line for this store page.
		Assert.Contains ("OpenURL https://play.google.com/store/apps/details?id=com.example.game&hl=en", log.ToString ());
	}

	[Fact]
	public void ScrollListsFollowTheDragCoastAndSpringBack ()
	{
		Run ("frames 1");
		Transform strip = Find ("Daily_DragableObj").transform;
		Transform dailyBar = Find ("Daily_ScrollerObj").transform, upgradeBar = Find ("Upgrade_ScrollerObj").transform;
		// Both scroll bars are put under a parent at (0.1, 0.1), so the world positions checked
		// below include that offset.
		GameObject frame = new GameObject ("ScrollFrame");
		frame.transform.position = new Vector3 (0.1f, 0.1f, 0);
		dailyBar.parent = upgradeBar.parent = frame.transform;
		// Dragging 100 to the left over 10 steps leaves the daily strip at about 0.39 on release.
		Run ("drag Daily_TouchTexture -100 0 10");
		float released = strip.position.x;
		Assert.Equal (0.39f, released, 2);
		Assert.InRange (dailyBar.position.x, 0.37f, 0.58f);
		Run ("frames 20");
		// Twenty frames after release the strip has coasted further left, but not beyond 0.36.
		Assert.InRange (strip.position.x, 0.36f, released - 0.01f);
		// A long drag of 1200 carries the strip past its end, and it springs back to settle at
		// -0.5.
		Run ("drag Daily_TouchTexture -1200 0 10", "frames 200");
		Assert.Equal (-0.5f, strip.position.x, 2);

		Transform list = Find ("Upgrade_DragableObj").transform;
		Run ("drag Upgrade_TouchTexture 0 100 10", "frames 100");
		Assert.InRange (list.position.y, 0.6f, 0.75f);
		// The upgrade bar moves only along y. Its x stays at 0.9 while its y lands in 0.4..0.49.
		Assert.Equal (0.9f, upgradeBar.position.x, 3);
		Assert.InRange (upgradeBar.position.y, 0.4f, 0.49f);
		float y = list.position.y;
		// With Camera_Popup active, the list must ignore a drag and stay at the same y.
		Upgrade_Scroll.myScript.Camera_Popup.gameObject.SetActive (true);
		Run ("drag Upgrade_TouchTexture 0 100 10");
		Assert.Equal (y, list.position.y, 3);
	}

	[Fact]
	public void ButtonPopsAndReturnsToItsScale ()
	{
		Run ("frames 1");
		Transform button = Find ("Btn_Fb").transform;
		Vector3 scale = button.localScale;
		Run ("click Btn_Fb");
		Assert.True (button.localScale.x > scale.x);
		Assert.Equal (scale.z, button.localScale.z);
		Run ("frames 20");
		// Tweens end on their exact target, so after 20 frames x can be compared for equality with
		// the scale before the click.
		Assert.Equal (scale.x, button.localScale.x);
	}

	[Fact]
	public void PeopleRunForwardThirtySecondsThenBackTenWithTheHeadingMirrored ()
	{
		Enter ("Btn_City");
		Transform person = Find ("Person").transform;
		// After 1501 frames the person stands 60 from the world origin, heading 330.
		Run ("frames 1501");
		Assert.Equal (60, person.position.magnitude, 1);
		Assert.Equal (330, person.eulerAngles.y, 1);
		Run ("frames 500");
		// 500 frames later the person is at x = 40 and z = 34.64.
		Assert.Equal (40, person.position.x, 1);
		Assert.Equal (34.64f, person.position.z, 1);
	}

	[Fact]
	public void NativePopupsCompleteOnceWithTheirAnswer ()
	{
		List<MNDialogResult> results = new List<MNDialogResult> ();
		MNIOSMessage ios = MNIOSMessage.Create ("Title", "Message");
		Assert.Contains ("iOS popup: Title / Message [Ok]", log.ToString ());
		ios.OnComplete += results.Add;
		// The iOS popup's callback is sent "1", and the test expects YES from it. The WP8 dialogs
		// give YES on Ok and NO on Cancel.
		ios.SendMessage ("onPopUpCallBack", "1");
		MNWP8Dialog yes = MNWP8Dialog.Create ("Title", "Message"), no = MNWP8Dialog.Create ("Title", "Message");
		yes.OnComplete += results.Add;
		no.OnComplete += results.Add;
		yes.OnOkDel ();
		no.OnCancelDel ();
		MNWP8Message message = MNWP8Message.Create ("Title", "Message");
		message.OnComplete += results.Add;
		message.onPopUpCallBack ();
		Run ("frames 1");
		// After a frame every popup has been destroyed. This second callback must add no result,
		// leaving exactly four, and each reference now compares equal to null.
		ios.SendMessage ("onPopUpCallBack", "1");
		Assert.Equal (new[] { MNDialogResult.YES, MNDialogResult.YES, MNDialogResult.NO, MNDialogResult.YES }, results);
		Assert.True (ios == null && yes == null && no == null && message == null);
	}

	[Fact]
	public void TextureLoaderLoadsAPngFromAFileUrlAndGivesNullOnAnError ()
	{
		string png = Path.Combine (Path.GetTempPath (), "loader-test-" + Environment.ProcessId + ".png");
		File.WriteAllBytes (png, Convert.FromBase64String ("iVBORw0KGgoAAAANSUhEUgAAAAIAAAADCAYAAAC56t6BAAAAEUlEQVR4nGP4z8DwH4QZMBgAoXkL9U3EmgcAAAAASUVORK5CYII="));
		// failed starts non-null so the loop can tell when the missing file's callback has set it
		// to null.
		Texture2D loaded = null, failed = new Texture2D (1, 1);
		WWWTextureLoader loader = WWWTextureLoader.Create (), missing = WWWTextureLoader.Create ();
		loader.OnLoad += texture => loaded = texture;
		missing.OnLoad += texture => failed = texture;
		loader.LoadTexture (new Uri (png).AbsoluteUri);
		missing.LoadTexture (new Uri (png + ".missing").AbsoluteUri);
		// The fetches run on background tasks. The loop sleeps 2 ms per frame and waits at most
		// 1000 frames for both callbacks.
		for (int i = 0; i < 1000 && (loaded == null || failed != null); i++) {
			Thread.Sleep (2);
			Player.Frame ();
		}
		// The PNG written at 832 must come back as a texture 2 wide and 3 high.
		Assert.Equal (2, loaded.width);
		Assert.Equal (3, loaded.height);
		Assert.Null (failed);
	}

	[Fact]
	public void IdFactoryNumbersOnFromTheSavedIdAndMakesEightCharacterStrings ()
	{
		// With empty saved data the ids start at 1. After the second call the prefs file holds the
		// key at 2.
		Assert.Equal (1, SA_IdFactory.NextId);
		Assert.Equal (2, SA_IdFactory.NextId);
		Assert.Contains ("SA_IdFactory_Key=2", File.ReadAllText (prefsFile));
		Assert.Matches ("^[A-Z0-9]{8}$", SA_IdFactory.RandomString);
	}

	class Keeper : SA_Singleton<Keeper>
	{
	}

	[Fact]
	public void SingletonIsMadeOnceAndMadeAgainAfterItIsDestroyed ()
	{
		Keeper first = Keeper.Instance;
		Assert.Equal ("Keeper", first.name);
		Assert.Same (first, Keeper.Instance);
		// Destroy takes effect at the end of a frame, so a frame is run before asking for the
		// instance again.
		UnityEngine.Object.Destroy (first.gameObject);
		Run ("frames 1");
		Assert.NotNull (Keeper.Instance);
		Assert.NotSame (first, Keeper.Instance);
	}
}
