/*
 * Stand-in for the Unity engine's PlayerPrefs (namespace UnityEngine): saved values kept in a text
 * file, one key=value a line, at the path in the environment variable PLAYERPREFS, else
 * PlayerPrefs.txt in the working folder. Every change is written at once, so saved data survives
 * runs, and a file written by hand is a saved game.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;

		static string FilePath { get { return Environment.GetEnvironmentVariable ("PLAYERPREFS") ?? "PlayerPrefs.txt"; } }

		static Dictionary<string, string> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, string> ();
					if (File.Exists (FilePath))
						foreach (string line in File.ReadAllLines (FilePath)) {
							int split = line.IndexOf ('=');
							if (split > 0)
								values [line.Substring (0, split)] = line.Substring (split + 1);
						}
				}
				return values;
			}
		}

		public static int GetInt (string key)
		{
			int value;
			return int.TryParse (GetString (key), out value) ? value : 0;
		}

		public static void SetInt (string key, int value) { SetString (key, value.ToString ()); }

		public static string GetString (string key)
		{
			string value;
			return Values.TryGetValue (key, out value) ? value : "";
		}

		public static void SetString (string key, string value)
		{
			Values [key] = value;
			Save ();
		}

		public static bool HasKey (string key) { return Values.ContainsKey (key); }

		public static void DeleteAll ()
		{
			Values.Clear ();
			Save ();
		}

		public static void Save ()
		{
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, string> pair in Values)
				lines.Add (pair.Key + "=" + pair.Value);
			File.WriteAllLines (FilePath, lines);
		}
	}
}
