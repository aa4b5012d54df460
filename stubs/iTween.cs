/*
 * Stand-in for the iTween tweening library: Hash, FadeTo/FadeFrom (the GUITexture's color alpha;
 * keys "alpha" or "a"), MoveTo ("x", "y", "z", "islocal") and ScaleTo ("scale"), with "time",
 * "delay" and "easetype" (linear, easeOutBack). A tween is a component on its target that advances
 * with Time.deltaTime and ends on the exact target value; when it starts, after its delay, it stops
 * a running tween of the same kind on that object.
 */
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutBack }

	string kind;
	Hashtable args;
	float delay, duration, elapsed;
	bool running, fixedTarget;
	Vector3 from, to;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable table = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table [args [i]] = args [i + 1];
		return table;
	}

	public static void FadeTo (GameObject target, Hashtable args) { Launch (target, "fade", args); }

	/// <summary>Sets the given alpha at once and tweens back to the alpha the object had.</summary>
	public static void FadeFrom (GameObject target, Hashtable args)
	{
		iTween tween = Launch (target, "fade", args);
		tween.to = tween.Read ();
		tween.fixedTarget = true;
		tween.Write (new Vector3 (Number (args, "alpha", Number (args, "a", 0)), 0, 0));
	}

	public static void MoveTo (GameObject target, Hashtable args) { Launch (target, "move", args); }

	public static void ScaleTo (GameObject target, Hashtable args) { Launch (target, "scale", args); }

	static iTween Launch (GameObject target, string kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.args = args;
		tween.delay = Number (args, "delay", 0);
		tween.duration = Number (args, "time", 1);
		return tween;
	}

	static float Number (Hashtable args, string key, float fallback)
	{
		return args.ContainsKey (key) ? Convert.ToSingle (args [key]) : fallback;
	}

	bool IsLocal { get { return args.ContainsKey ("islocal") && (bool)args ["islocal"]; } }

	Vector3 Read ()
	{
		if (kind == "move")
			return IsLocal ? transform.localPosition : transform.position;
		if (kind == "scale")
			return transform.localScale;
		GUITexture texture = guiTexture;
		return new Vector3 (texture == null ? 0 : texture.color.a, 0, 0);
	}

	void Write (Vector3 value)
	{
		if (kind == "move" && IsLocal)
			transform.localPosition = value;
		else if (kind == "move")
			transform.position = value;
		else if (kind == "scale")
			transform.localScale = value;
		else if (guiTexture != null) {
			Color color = guiTexture.color;
			color.a = value.x;
			guiTexture.color = color;
		}
	}

	Vector3 Target (Vector3 current)
	{
		if (kind == "scale")
			return (Vector3)args ["scale"];
		if (kind == "fade")
			return new Vector3 (Number (args, "alpha", Number (args, "a", 0)), 0, 0);
		return new Vector3 (Number (args, "x", current.x), Number (args, "y", current.y), Number (args, "z", current.z));
	}

	static float Ease (EaseType ease, float t)
	{
		if (ease == EaseType.linear)
			return t;
		const float s = 1.70158f;
		t -= 1;
		return t * t * ((s + 1) * t + s) + 1;
	}

	void Update ()
	{
		if (!running) {
			delay -= Time.deltaTime;
			if (delay > 1e-6f)
				return;
			foreach (iTween other in gameObject.GetComponents<iTween> ())
				if (other != this && other.running && other.kind == kind)
					other.Stop ();
			running = true;
			from = Read ();
			if (!fixedTarget)
				to = Target (from);
		}
		elapsed += Time.deltaTime;
		float t = duration > 0 ? Mathf.Clamp (elapsed / duration, 0, 1) : 1;
		EaseType ease = args.ContainsKey ("easetype") ? (EaseType)args ["easetype"] : EaseType.linear;
		Write (t >= 1 ? to : from + (to - from) * Ease (ease, t));
		if (t >= 1)
			Stop ();
	}

	void Stop ()
	{
		running = false;
		enabled = false;
		Destroy (this);
	}
}
