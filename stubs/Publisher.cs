/*
 * Stand-in for the publisher's ads, share and more-games SDK (gameConfigs, GameConfigs2015) and
 * for the iOS native side of the popups (MNIOSNative). They only log what they would show; no ad
 * is shown once "NoAds" is saved as "true".
 */
using UnityEngine;

public class gameConfigs
{
	public static string NoAdsDone = "NoAds";
	public static string LEVELCOMPLETE_page = "LevelComplete";
	public static string LEVELFAIL_page = "LevelFail";
	public static gameConfigs mee = new gameConfigs ();

	public void runActions (string page)
	{
		if (PlayerPrefs.GetString (NoAdsDone) != "true")
			Debug.Log ("Ad: interstitial on the " + page + " page");
	}
}

public static class GameConfigs2015
{
	public static void moreGames () { Debug.Log ("Would open the more-games page"); }

	public static void shareNew () { Debug.Log ("Would open the share sheet"); }
}

/// <summary>The press comes back as the native side sends it: SendMessage("onPopUpCallBack", index).</summary>
public static class MNIOSNative
{
	public static void showMessage (string title, string message, string ok)
	{
		Debug.Log ("iOS popup: " + title + " / " + message + " [" + ok + "]");
	}
}
