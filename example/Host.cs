// The host: does the engine's part for the console. It loads the menu and turns each typed
// command into input and frames of the player loop.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// Maps the name given to down to the finger pressed on it, for move and up to find; up removes
	/// the entry, and a second down on the same name replaces it.
	/// </summary>
	static readonly Dictionary<string, int> held = new Dictionary<string, int> ();
	/// <summary>
	/// Only counts up, so each tap and down gets a finger id never used before.
	/// </summary>
	static int nextFinger = 1;

	public static void Start ()
	{
		Scenes.Register ();
		Player.Load ("Menu_TrainSim");
	}

	public static void Run (string line)
	{
		// Runs of spaces count as one; blank lines and lines whose first word starts with # are
		// skipped.
		string[] w = line.Trim ().Split (new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0 || w [0].StartsWith ("#"))
			return;
		// Any failure, such as a missing argument, a number that will not parse or an unknown
		// object, is printed after "! " and input continues with the next line.
		try {
			Command (w);
		} catch (Exception e) {
			Console.WriteLine ("! " + e.Message);
		}
	}

	static void Command (string[] w)
	{
		switch (w [0]) {
		case "tap":
			// Three words give screen coordinates, two an element's centre; one frame runs with
			// the finger down and another after it lifts.
			int finger = nextFinger++;
			Input.Press (finger, w.Length == 3 ? new Vector2 (Number (w [1]), Number (w [2])) : Centre (w [1]));
			Player.Frame ();
			Input.Lift (finger);
			Player.Frame ();
			break;
		case "down":
			// Offsets are pixels from the element's centre: "down Steering 10 0" presses 10 pixels
			// right of it. The finger stays down until up.
			Vector2 at = Centre (w [1]);
			held [w [1]] = nextFinger;
			Input.Press (nextFinger++, w.Length == 4 ? new Vector2 (at.x + Number (w [2]), at.y + Number (w [3])) : at);
			Player.Frame ();
			break;
		case "move":
			// Adds the offset to the finger's current touch position; a name never held down
			// throws from the dictionary.
			Vector2 from = Array.Find (Input.touches, t => t.fingerId == held [w [1]]).position;
			Input.Move (held [w [1]], new Vector2 (from.x + Number (w [2]), from.y + Number (w [3])));
			Player.Frame ();
			break;
		case "up":
			Input.Lift (held [w [1]]);
			held.Remove (w [1]);
			Player.Frame ();
			break;
		case "key":
			Input.PressKey (string.Join (" ", w, 1, w.Length - 1));
			Player.Frame ();
			break;
		case "axis":
			// Runs no frame; the value is first read in the next frame another command runs.
			Input.SetAxis (w [1], Number (w [2]));
			break;
		case "wait":
			// Seconds are divided by the frame length and rounded: with 0.02-second frames "wait
			// 1" runs 50 frames, and less than half a frame runs none.
			for (int i = (int)Math.Round (Number (w [1]) / Time.frame); i > 0; i--)
				Player.Frame ();
			break;
		case "trigger":
			GameObject other = GameObject.Find (w [1]);
			if (other == null)
				throw new ArgumentException ("no active object " + w [1]);
			Bus ().SendMessage ("OnTriggerEnter", other.GetComponent<Collider> ());
			Player.Frame ();
			break;
		case "collide":
			Bus ().SendMessage ("OnCollisionEnter", new Collision (Tagged (w [1])));
			Player.Frame ();
			break;
		case "answer":
			// Any word but yes answers NO; with no dialog open the answer does nothing.
			MobileNativeDialog.Answer (w [1] == "yes" ? MNDialogResult.YES : MNDialogResult.NO);
			Player.Frame ();
			break;
		case "show":
			Console.WriteLine (Describe (string.Join (" ", w, 1, w.Length - 1)));
			break;
		case "prefs":
			foreach (KeyValuePair<string, object> kv in PlayerPrefs.All)
				Console.WriteLine (kv.Key + " = " + kv.Value);
			break;
		case "scene":
			Console.WriteLine ("scene " + Player.Scene + ", timeScale " + Time.timeScale + ", volume " + AudioListener.volume);
			break;
		default:
			throw new ArgumentException ("unknown command " + w [0]);
		}
	}

	static float Number (string text)
	{
		// Invariant culture, so the decimal point is a dot whatever the machine's locale.
		return float.Parse (text, CultureInfo.InvariantCulture);
	}

	/// <summary>An active object of that name, else any.</summary>
	public static GameObject Named (string name)
	{
		GameObject found = GameObject.Find (name);
		// An active match from Find wins; otherwise the first object in Player.All with that name
		// is kept.
		foreach (GameObject go in Player.All)
			if (found == null && go.name == name)
				found = go;
		if (found == null)
			throw new ArgumentException ("no object " + name);
		return found;
	}

	static Vector2 Centre (string name)
	{
		GUITexture element = Named (name).guiTexture;
		if (element == null)
			throw new ArgumentException (name + " is no screen element");
		Rect r = element.GetScreenRect ();
		// The rect's centre: a rect at 100, 200 sized 64 by 64 gives (132, 232).
		return new Vector2 (r.x + r.width / 2, r.y + r.height / 2);
	}

	static GameObject Bus ()
	{
		JControlledCar car = UnityEngine.Object.FindObjectOfType (typeof(JControlledCar)) as JControlledCar;
		// Bus commands fail in scenes without a JControlledCar, such as the menu.
		if (car == null)
			throw new ArgumentException ("no bus in this scene");
		return car.gameObject;
	}

	static GameObject Tagged (string tag)
	{
		foreach (GameObject go in Player.All)
			if (go.tag == tag && go.activeInHierarchy)
				return go;
		throw new ArgumentException ("no active object tagged " + tag);
	}

	static string Format (float number)
	{
		// At most two decimals with trailing zeros dropped: 3.14159 gives 3.14, and 2 gives 2.
		return number.ToString ("0.##", CultureInfo.InvariantCulture);
	}

	static string Describe (string name)
	{
		GameObject go = Named (name);
		string text = name + ": active " + go.activeInHierarchy;
		if (go.guiTexture != null)
			text += ", rect " + go.guiTexture.GetScreenRect () + ", alpha " + Format (go.guiTexture.color.a)
				+ ", texture " + (go.guiTexture.texture == null ? "none" : go.guiTexture.texture.name);
		if (go.GetComponent<GUIText> () != null)
			text += ", text \"" + go.GetComponent<GUIText> ().text + "\"";
		if (go.audio != null)
			text += ", playing " + go.audio.isPlaying;
		WheelCollider wheel = go.GetComponent<WheelCollider> ();
		if (wheel != null)
			text += ", motorTorque " + Format (wheel.motorTorque) + ", brakeTorque " + Format (wheel.brakeTorque) + ", steerAngle " + Format (wheel.steerAngle);
		return text + ", position " + go.transform.position;
	}
}
