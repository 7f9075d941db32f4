// Stand-in for the Unity engine (not the engine): its object model, Object, GameObject, Component,
// Transform, Behaviour and MonoBehaviour, with only the members that the game's scripts call.
// The player loop that drives them is in Player.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public string name { get; set; }

		/// <summary>False when null or destroyed, as in the engine.</summary>
		public static implicit operator bool (Object o)
		{
			return !ReferenceEquals (o, null) && !o.destroyed;
		}

		public static bool operator == (Object a, Object b)
		{
			bool aGone = !a, bGone = !b;
			if (aGone || bGone)
				return aGone && bGone;
			return ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals (object other)
		{
			return ReferenceEquals (this, other);
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

		public static Object FindObjectOfType (Type type)
		{
			foreach (GameObject go in Player.Objects.ToArray ())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (type.IsInstanceOfType (c))
							return c;
			return null;
		}

		public static void DontDestroyOnLoad (Object target)
		{
			GameObject go = target as GameObject ?? (target as Component).gameObject;
			go.keep = true;
		}

		public static void Destroy (Object target)
		{
			if (target is GameObject go) {
				go.Kill ();
			} else if (target is Component c) {
				c.destroyed = true;
				c.gameObject.components.Remove (c);
			}
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool keep;
		bool activeSelfValue = true;

		public string tag = "Untagged";

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform ();
			Attach (transform);
			Player.Objects.Add (this);
		}

		public Transform transform { get; private set; }

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return activeSelfValue; } }

		public bool activeInHierarchy {
			get { return !destroyed && activeSelfValue && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public bool active { get { return activeInHierarchy; } }

		public void SetActive (bool value)
		{
			if (activeSelfValue == value)
				return;
			activeSelfValue = value;
			if (value)
				Player.WakeTree (this);
		}

		public T GetComponent<T> () where T : class
		{
			foreach (Component c in components)
				if (c is T found)
					return found;
			return null;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			Attach (c);
			return c;
		}

		void Attach (Component c)
		{
			c.gameObject = this;
			components.Add (c);
			if (!Player.Building && activeInHierarchy)
				Player.Wake (c);
		}

		public GUITexture guiTexture { get { return GetComponent<GUITexture> (); } }

		public AudioSource audio { get { return GetComponent<AudioSource> (); } }

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }

		/// <summary>The first active object of that name, or null.</summary>
		public static GameObject Find (string name)
		{
			foreach (GameObject go in Player.Objects)
				if (go.name == name && go.activeInHierarchy)
					return go;
			return null;
		}

		/// <summary>Calls the named method on every script of this object that has it.</summary>
		public void SendMessage (string methodName, object value = null)
		{
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour m && !m.destroyed)
					Player.Call (m, methodName, value);
		}

		internal void Kill ()
		{
			foreach (Transform child in transform.children.ToArray ())
				child.gameObject.Kill ();
			destroyed = true;
			foreach (Component c in components)
				c.destroyed = true;
			Player.Objects.Remove (this);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public GUITexture guiTexture { get { return gameObject.guiTexture; } }

		public AudioSource audio { get { return gameObject.audio; } }

		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }

		public T GetComponent<T> () where T : class
		{
			return gameObject.GetComponent<T> ();
		}
	}

	/// <summary>
	/// Position and rotation add up through the parents; rotation is kept as Euler angles, and
	/// scale is the object's own.
	/// </summary>
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform> ();
		Transform parentValue;

		public Vector3 localPosition;
		public Vector3 localEulerAngles;
		public Vector3 localScale = Vector3.one;

		public Transform parent {
			get { return parentValue; }
			set {
				if (parentValue != null)
					parentValue.children.Remove (this);
				parentValue = value;
				if (value != null)
					value.children.Add (this);
			}
		}

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Vector3 eulerAngles {
			get { return parent == null ? localEulerAngles : parent.eulerAngles + localEulerAngles; }
			set { localEulerAngles = parent == null ? value : value - parent.eulerAngles; }
		}

		public Quaternion rotation {
			get { return Quaternion.Euler (eulerAngles); }
			set { eulerAngles = value.eulerAngles; }
		}

		public Quaternion localRotation {
			get { return Quaternion.Euler (localEulerAngles); }
			set { localEulerAngles = value.eulerAngles; }
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index)
		{
			return children [index];
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool hasAwoken;
		internal bool hasStarted;
		internal readonly List<KeyValuePair<string, float>> invokes = new List<KeyValuePair<string, float>> ();
		internal readonly List<Routine> routines = new List<Routine> ();

		/// <summary>Calls the named method after time seconds of scaled time.</summary>
		public void Invoke (string methodName, float time)
		{
			invokes.Add (new KeyValuePair<string, float> (methodName, Time.time + time));
		}

		/// <summary>Runs the routine up to its first yield now, and on from there in later frames.</summary>
		public void StartCoroutine (IEnumerator routine)
		{
			Routine r = new Routine { body = routine };
			if (r.Step ())
				routines.Add (r);
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}

		internal void RunTimers ()
		{
			foreach (KeyValuePair<string, float> due in invokes.ToArray ()) {
				if (destroyed)
					return;
				if (due.Value <= Time.time) {
					invokes.Remove (due);
					Player.Call (this, due.Key, null);
				}
			}
			if (!gameObject.activeInHierarchy)
				return;
			foreach (Routine r in routines.ToArray ())
				if (!destroyed && r.Due && !r.Step ())
					routines.Remove (r);
		}
	}

	internal class Routine
	{
		internal IEnumerator body;
		float wakeAt;
		int wakeFrame;

		internal bool Due { get { return Time.frameCount >= wakeFrame && Time.time >= wakeAt; } }

		/// <summary>Runs to the next yield; false once the routine has ended.</summary>
		internal bool Step ()
		{
			try {
				if (!body.MoveNext ())
					return false;
			} catch (Exception e) {
				Debug.Log ("Exception: " + e);
				return false;
			}
			WaitForSeconds wait = body.Current as WaitForSeconds;
			wakeAt = Time.time + (wait == null ? 0 : wait.seconds);
			wakeFrame = Time.frameCount + 1;
			return true;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}
}
