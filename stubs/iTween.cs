// Stand-in for the iTween tween plug-in: a small working replacement with the calls and keys that
// the game's scripts use. A tween is a script on its object: it waits its delay, then runs from the
// value it finds to the target over its time (scaled), easing as named; only the axes given change.
// At the end it calls onComplete by name on onCompleteTarget (default: its own object).
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear,
		easeInCubic,
		easeOutElastic
	}

	enum Kind
	{
		Move,
		Rotate,
		Scale,
		Fade
	}

	Kind kind;
	Hashtable args;
	float elapsed, delay, duration;
	EaseType ease;
	bool running;
	Vector3 from;
	readonly List<KeyValuePair<object, float>> fadeFrom = new List<KeyValuePair<object, float>> ();

	public static Hashtable Hash (params object[] args)
	{
		Hashtable table = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table [args [i]] = args [i + 1];
		return table;
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		Launch (target, args, Kind.Move);
	}

	public static void RotateTo (GameObject target, Hashtable args)
	{
		Launch (target, args, Kind.Rotate);
	}

	public static void ScaleTo (GameObject target, Hashtable args)
	{
		Launch (target, args, Kind.Scale);
	}

	public static void FadeTo (GameObject target, Hashtable args)
	{
		Launch (target, args, Kind.Fade);
	}

	static void Launch (GameObject target, Hashtable args, Kind kind)
	{
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.args = args;
		tween.delay = Number (args, "delay", 0);
		tween.duration = Number (args, "time", 1);
		object ease = args ["easetype"];
		tween.ease = ease is EaseType e ? e : ease == null ? EaseType.linear : (EaseType)Enum.Parse (typeof(EaseType), ease.ToString (), true);
	}

	static float Number (Hashtable args, string key, float fallback)
	{
		return args.ContainsKey (key) ? Convert.ToSingle (args [key]) : fallback;
	}

	bool IsLocal { get { return args ["islocal"] is bool b && b; } }

	Vector3 Current {
		get {
			if (kind == Kind.Move)
				return IsLocal ? transform.localPosition : transform.position;
			if (kind == Kind.Rotate)
				return IsLocal ? transform.localEulerAngles : transform.eulerAngles;
			return transform.localScale;
		}
		set {
			if (kind == Kind.Move && IsLocal)
				transform.localPosition = value;
			else if (kind == Kind.Move)
				transform.position = value;
			else if (kind == Kind.Rotate && IsLocal)
				transform.localEulerAngles = value;
			else if (kind == Kind.Rotate)
				transform.eulerAngles = value;
			else
				transform.localScale = value;
		}
	}

	void Update ()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay)
			return;
		if (!running) {
			running = true;
			from = Current;
			if (kind == Kind.Fade)
				foreach (object element in Faded (gameObject, new List<object> ()))
					fadeFrom.Add (new KeyValuePair<object, float> (element, element is GUITexture g ? g.color.a : ((GUIText)element).color.a));
		}
		float t = duration <= 0 ? 1 : Mathf.Clamp ((elapsed - delay) / duration, 0, 1);
		Apply (Ease (t));
		if (t >= 1) {
			Destroy (this);
			if (args ["onComplete"] is string method)
				((args ["onCompleteTarget"] as GameObject) ?? gameObject).SendMessage (method);
		}
	}

	void Apply (float k)
	{
		if (kind == Kind.Fade) {
			float alpha = Number (args, "alpha", 0);
			foreach (KeyValuePair<object, float> element in fadeFrom) {
				float a = element.Value + (alpha - element.Value) * k;
				if (element.Key is GUITexture g)
					g.color = new Color (g.color.r, g.color.g, g.color.b, a);
				else if (element.Key is GUIText text)
					text.color = new Color (text.color.r, text.color.g, text.color.b, a);
			}
			return;
		}
		Vector3 v = Current;
		v.x = Axis ("x", from.x, v.x, k);
		v.y = Axis ("y", from.y, v.y, k);
		v.z = Axis ("z", from.z, v.z, k);
		Current = v;
	}

	float Axis (string key, float start, float now, float k)
	{
		if (!args.ContainsKey (key))
			return now;
		float end = Number (args, key, 0);
		if (kind == Kind.Rotate)
			end = start + Mathf.DeltaAngle (start, end);
		return start + (end - start) * k;
	}

	static List<object> Faded (GameObject go, List<object> found)
	{
		if (go.guiTexture != null)
			found.Add (go.guiTexture);
		if (go.GetComponent<GUIText> () != null)
			found.Add (go.GetComponent<GUIText> ());
		for (int i = 0; i < go.transform.childCount; i++)
			Faded (go.transform.GetChild (i).gameObject, found);
		return found;
	}

	float Ease (float t)
	{
		if (ease == EaseType.easeInCubic)
			return t * t * t;
		if (ease == EaseType.easeOutElastic)
			return t <= 0 ? 0 : t >= 1 ? 1 : (float)(Math.Pow (2, -10 * t) * Math.Sin ((t * 10 - 0.75) * (2 * Math.PI / 3)) + 1);
		return t;
	}
}
