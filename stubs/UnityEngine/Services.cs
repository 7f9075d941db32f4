// Stand-in for the Unity engine's services (not the engine): time, input set by the host, screen,
// application, PlayerPrefs kept in a text file, Resources, Debug and immediate-mode GUI buttons,
// with only what the game's scripts call.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public const float frame = 1 / 60f;

		public static float timeScale = 1;

		public static float deltaTime { get; private set; }

		/// <summary>Scaled time since the start.</summary>
		public static float time { get; private set; }

		internal static int frameCount { get; private set; }

		internal static void Advance ()
		{
			deltaTime = frame * timeScale;
			time += deltaTime;
			frameCount++;
		}

		internal static void Reset ()
		{
			timeScale = 1;
			deltaTime = 0;
			time = 0;
		}
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
		public int fingerId;
	}

	/// <summary>Pointers, keys and axes, set by the host between frames. The first pointer is also
	/// the mouse.</summary>
	public static class Input
	{
		static readonly List<Touch> pointers = new List<Touch> ();
		static readonly HashSet<string> keys = new HashSet<string> ();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();

		public static Touch[] touches { get { return pointers.ToArray (); } }

		public static Vector3 mousePosition { get { return pointers.Count > 0 ? pointers [0].position : Vector2.zero; } }

		public static bool GetMouseButtonDown (int button)
		{
			return button == 0 && pointers.Count > 0 && pointers [0].phase == TouchPhase.Began;
		}

		public static bool GetMouseButtonUp (int button)
		{
			return button == 0 && pointers.Count > 0 && pointers [0].phase == TouchPhase.Ended;
		}

		public static bool GetMouseButton (int button)
		{
			return button == 0 && pointers.Count > 0 && pointers [0].phase != TouchPhase.Ended;
		}

		public static bool GetKeyDown (string name)
		{
			return keys.Contains (name);
		}

		public static float GetAxis (string axisName)
		{
			return axes.TryGetValue (axisName, out float value) ? value : 0;
		}

		// Host side.

		public static void Press (int fingerId, Vector2 position)
		{
			pointers.Add (new Touch { fingerId = fingerId, position = position, phase = TouchPhase.Began });
		}

		public static void Move (int fingerId, Vector2 position)
		{
			int i = pointers.FindIndex (t => t.fingerId == fingerId);
			pointers [i] = new Touch { fingerId = fingerId, position = position, phase = TouchPhase.Moved };
		}

		public static void Lift (int fingerId)
		{
			int i = pointers.FindIndex (t => t.fingerId == fingerId);
			pointers [i] = new Touch { fingerId = fingerId, position = pointers [i].position, phase = TouchPhase.Ended };
		}

		public static void PressKey (string name)
		{
			keys.Add (name);
		}

		public static void SetAxis (string axisName, float value)
		{
			axes [axisName] = value;
		}

		internal static void EndFrame ()
		{
			keys.Clear ();
			pointers.RemoveAll (t => t.phase == TouchPhase.Ended);
			for (int i = 0; i < pointers.Count; i++) {
				Touch t = pointers [i];
				t.phase = TouchPhase.Stationary;
				pointers [i] = t;
			}
		}

		internal static void Reset ()
		{
			pointers.Clear ();
			keys.Clear ();
			axes.Clear ();
		}
	}

	public static class Screen
	{
		public static int width { get { return 1280; } }

		public static int height { get { return 800; } }
	}

	public enum RuntimePlatform
	{
		Android,
		LinuxPlayer
	}

	public static class Application
	{
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel (string name)
		{
			Player.Request (name);
		}

		public static float GetStreamProgressForLevel (string levelName)
		{
			return Player.Has (levelName) ? 1 : 0;
		}

		public static void OpenURL (string url)
		{
			Debug.Log ("OpenURL " + url);
		}
	}

	/// <summary>Kept in a text file (PLAYERPREFS_FILE, else playerprefs.txt in the working folder),
	/// loaded on first use and written on each change.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;

		static string FilePath {
			get { return Environment.GetEnvironmentVariable ("PLAYERPREFS_FILE") ?? "playerprefs.txt"; }
		}

		static Dictionary<string, object> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, object> ();
					if (File.Exists (FilePath))
						foreach (string line in File.ReadAllLines (FilePath)) {
							string[] part = line.Split ('\t');
							values [part [1]] = part [0] == "int" ? int.Parse (part [2]) : (object)part [2];
						}
				}
				return values;
			}
		}

		static void Save ()
		{
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, object> kv in Values)
				lines.Add ((kv.Value is int ? "int" : "string") + "\t" + kv.Key + "\t" + kv.Value);
			File.WriteAllLines (FilePath, lines);
		}

		public static int GetInt (string key)
		{
			return Values.TryGetValue (key, out object value) && value is int i ? i : 0;
		}

		public static string GetString (string key)
		{
			return Values.TryGetValue (key, out object value) && value is string s ? s : "";
		}

		public static void SetInt (string key, int value)
		{
			Values [key] = value;
			Save ();
		}

		public static void SetString (string key, string value)
		{
			Values [key] = value;
			Save ();
		}

		public static bool HasKey (string key)
		{
			return Values.ContainsKey (key);
		}

		public static void DeleteAll ()
		{
			Values.Clear ();
			Save ();
		}

		/// <summary>Host side: every key with its value.</summary>
		public static IEnumerable<KeyValuePair<string, object>> All { get { return Values; } }
	}

	public static class Resources
	{
		/// <summary>A texture when Resources/name.png stands beside the build output, else null.</summary>
		public static Object Load (string path)
		{
			if (!File.Exists (Path.Combine (AppContext.BaseDirectory, "Resources", path + ".png")))
				return null;
			return new Texture2D { name = path };
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public class GUIStyle
	{
		public RectOffset padding;
	}

	public static class GUI
	{
		/// <summary>True in the frame the mouse is released inside position (y from the top).</summary>
		public static bool Button (Rect position, Texture image, GUIStyle style)
		{
			Vector3 mouse = Input.mousePosition;
			return Input.GetMouseButtonUp (0) && position.Contains (new Vector2 (mouse.x, Screen.height - mouse.y));
		}
	}
}
