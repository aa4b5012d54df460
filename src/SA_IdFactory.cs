/*
 * Hands out IDs from a counter kept in PlayerPrefs, so numbering continues across runs, and makes
 * random eight-character strings of capitals and digits.
 */
using System;
using UnityEngine;
using System.Linq;

public class SA_IdFactory {
	private const string PP_ID_KEY =  "SA_IdFactory_Key";
	
	public static int NextId {

		get {
			int v = 1;
			// The first call ever returns 1, and each later call returns the stored value plus
			// one: 1, 2, 3.
			if(PlayerPrefs.HasKey(PP_ID_KEY)) {
				v = PlayerPrefs.GetInt(PP_ID_KEY);
				v++;
			} 

			
			PlayerPrefs.SetInt(PP_ID_KEY, v);
			return v;
		}
	}


	// One generator for every call: new ones made in quick succession can share a seed.
	private static System.Random random = new System.Random();

	public static string RandomString {
		get {
			const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
			return new string(Enumerable.Repeat(chars, 8)
			                         .Select(s => s[random.Next(s.Length)])
			                         .ToArray());

		}
	}




}
