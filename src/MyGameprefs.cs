/*
 * Holds shared string values as public static fields, so any script can read them through the
 * class name without needing a component instance.
 */
using UnityEngine;

public class MyGameprefs : MonoBehaviour 
{
	/// <summary>
	/// These fields are static and not readonly, so Unity does not serialize them, and a change
	/// made at runtime is seen by every reader.
	/// </summary>
	public static string GameMode = "GameModeA";
	public static string GameTheme = "GameThemeB";
	public static string Current1Level = "CurrentThemeLevelC";
	public static string Current2Level = "CurrentThemeLevelD";
	
	
	
	public static string UnLckLevels1 = "UnLckLevels1E";
	public static string UnLckLevels2 = "UnLckLevels2F";
	
	public static string SelectedDino = "SelectedDinoG";
	
	public static string UnLckDino1 = "falseA";
	public static string UnLckDino2 = "falseB";
	public static string UnLckDino3 = "falseC";
	public static string UnLckDino4 = "falseD";
	public static string UnLckDino5 = "falseE";
	public static string UnLckDino6 = "falseF";
	public static string UnLckDino7 = "falseG";
	public static string UnLckDino8 = "falseH";
	public static string UnLckDino9 = "falseI";
	
	public static string LevelScore = "LevelScoreF";
	public static string TotalScore = "TotalScoreG";
	public static string UnLckdLevels = "UnLckdLevelsH";
	

}
