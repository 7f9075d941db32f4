// Stand-in for the Unity engine's built-in components (not the engine): GUI elements, textures,
// audio, physics bodies and wheels (no physics runs), animator and camera, with only what the
// game's scripts call. Nothing is drawn or heard; the values are kept for the scripts to read.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	/// <summary>A screen element. Its transform's position is a fraction of the screen, its scale a
	/// fraction of the screen centred on it, and pixelInset adds pixels to both.</summary>
	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Color color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;

		public Rect GetScreenRect ()
		{
			Vector3 pos = transform.position, scale = transform.localScale;
			float w = Screen.width, h = Screen.height;
			return new Rect (pos.x * w - scale.x * w / 2 + pixelInset.x, pos.y * h - scale.y * h / 2 + pixelInset.y,
				scale.x * w + pixelInset.width, scale.y * h + pixelInset.height);
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
		public Color color = new Color (0.5f, 0.5f, 0.5f, 1f);
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public float drag;
		public Vector3 velocity;
	}

	public class Collider : Component
	{
	}

	/// <summary>Keeps what the car sets; rpm stays as set, since no physics turns the wheel.</summary>
	public class WheelCollider : Collider
	{
		public float motorTorque;
		public float brakeTorque;
		public float steerAngle;
		public float rpm;
	}

	public class Collision
	{
		public Collision (GameObject other)
		{
			gameObject = other;
		}

		public GameObject gameObject { get; private set; }
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value)
		{
			bools [name] = value;
		}

		public bool GetBool (string name)
		{
			return bools.TryGetValue (name, out bool value) && value;
		}
	}

	public struct Ray
	{
	}

	public struct RaycastHit
	{
	}

	public class Camera : Behaviour
	{
		public float farClipPlane = 1000;

		/// <summary>The active camera tagged MainCamera.</summary>
		public static Camera main {
			get {
				foreach (GameObject go in Player.Objects)
					if (go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent<Camera> () != null)
						return go.GetComponent<Camera> ();
				return null;
			}
		}

		public Ray ScreenPointToRay (Vector3 position)
		{
			return new Ray ();
		}
	}
}
