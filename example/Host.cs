/*
 * The host program: registers the four scenes, starts at Menu and reads one command a line from
 * standard input, printing what the game logs. At the end of input it quits.
 *   frames N            runs N frames
 *   click NAME | X Y    pointer down for one frame, then up, at the named GUITexture's centre or at pixel X Y
 *   drag NAME DX DY N   pointer down at NAME, moved by DX, DY pixels over N frames, then up
 *   key KEY N           holds the key (a KeyCode name) for N frames
 *   hit NAME            the dinosaur collides with the object of that name, or with a new object tagged NAME
 *   show                the scene and what is on screen
 *   pref KEY            a saved value (a MyGameprefs field name or a raw key)
 */
using System;
using System.Reflection;
using UnityEngine;

public static class Host
{
	static bool registered;
	static int hits;

	public static void Main ()
	{
		Start ();
		string line;
		while ((line = Console.ReadLine ()) != null)
			Run (line);
		Player.Quit ();
	}

	public static void Start ()
	{
		if (!registered)
			Scenes.Register ();
		registered = true;
		hits = 0;
		Player.Load ("Menu");
	}

	public static void Run (string line)
	{
		string[] words = line.Split (new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words [0].StartsWith ("#"))
			return;
		try {
			switch (words [0]) {
			case "frames":
				Player.Frames (int.Parse (words [1]));
				break;
			case "click":
				Vector2 at = words.Length == 3 ? new Vector2 (float.Parse (words [1]), float.Parse (words [2])) : Centre (words [1]);
				Player.PointerDown (at);
				Player.Frame ();
				Player.PointerUp ();
				Player.Frame ();
				break;
			case "drag":
				Drag (Centre (words [1]), new Vector2 (float.Parse (words [2]), float.Parse (words [3])), int.Parse (words [4]));
				break;
			case "key":
				KeyCode key = (KeyCode)Enum.Parse (typeof(KeyCode), words [1]);
				Player.KeyDown (key);
				Player.Frames (int.Parse (words [2]));
				Player.KeyUp (key);
				break;
			case "hit":
				Hit (words [1]);
				break;
			case "show":
				Show ();
				break;
			case "pref":
				FieldInfo named = typeof(MyGameprefs).GetField (words [1]);
				Console.WriteLine (words [1] + " = " + PlayerPrefs.GetString (named != null ? (string)named.GetValue (null) : words [1]));
				break;
			default:
				Console.WriteLine ("unknown command: " + line);
				break;
			}
		} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException) {
			Console.WriteLine (line + ": " + e.Message);
		}
	}

	static Vector2 Centre (string name)
	{
		GameObject go = GameObject.Find (name);
		if (go == null || go.guiTexture == null)
			throw new ArgumentException ("no GUITexture named " + name);
		return go.guiTexture.GetScreenRect ().center;
	}

	static void Drag (Vector2 from, Vector2 by, int frames)
	{
		Player.PointerDown (from);
		Player.Frame ();
		for (int i = 1; i <= frames; i++) {
			Player.PointerMove (from + by * ((float)i / frames));
			Player.Frame ();
		}
		Player.PointerUp ();
		Player.Frame ();
	}

	static void Hit (string name)
	{
		GameObject dino = GameObject.Find ("Dino");
		if (dino == null)
			throw new ArgumentException ("no dinosaur in this scene");
		GameObject other = GameObject.Find (name);
		if (other == null) {
			other = new GameObject (name + ++hits);
			other.tag = name;
			other.AddComponent<Collider> ();
			other.AddComponent<Animator> ();
			if (Array.IndexOf (new string[] { "Stag", "Zebra", "Sheep", "Bear", "Cow" }, name) >= 0)
				other.AddComponent<Rigidbody> ();
		}
		Player.Collide (dino, other);
	}

	static void Show ()
	{
		Console.WriteLine ("scene " + Application.loadedLevelName);
		foreach (GUIText text in UnityEngine.Object.FindObjectsOfType (typeof(GUIText)))
			if (text.enabled && text.text != "" && OnScreen (text.transform.position))
				Console.WriteLine ("text " + text.name + ": " + text.text.Replace ("\n", " "));
		foreach (GUITexture tex in UnityEngine.Object.FindObjectsOfType (typeof(GUITexture)))
			if (tex.enabled && tex.texture != null && tex.color.a > 0 && OnScreen (tex.transform.position))
				Console.WriteLine ("texture " + tex.name + ": " + tex.texture.name + " at " + tex.GetScreenRect ().center);
		GameObject dino = GameObject.Find ("Dino");
		if (dino != null)
			Console.WriteLine ("dinosaur at " + dino.transform.position + " heading " + dino.transform.eulerAngles.y.ToString ("F0"));
	}

	static bool OnScreen (Vector3 position)
	{
		return position.x >= 0 && position.x <= 1 && position.y >= 0 && position.y <= 1;
	}
}
