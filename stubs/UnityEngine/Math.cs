// Stand-in for the Unity engine's math types (not the engine): vectors, a rotation kept as Euler
// angles, colours, rects, Mathf and Random, with only what the game's scripts call.
namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero { get { return new Vector2 (0, 0); } }

		public static implicit operator Vector2 (Vector3 v)
		{
			return new Vector2 (v.x, v.y);
		}

		public static implicit operator Vector3 (Vector2 v)
		{
			return new Vector3 (v.x, v.y, 0);
		}

		public override string ToString ()
		{
			return string.Format ("({0:0.##}, {1:0.##})", x, y);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }

		public static Vector3 one { get { return new Vector3 (1, 1, 1); } }

		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		/// <summary>Lerp with t clamped to 0..1.</summary>
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t)
		{
			return a + (b - a) * Mathf.Clamp (t, 0, 1);
		}

		public override string ToString ()
		{
			return string.Format ("({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}

	public struct Vector4
	{
		public float x, y, z, w;

		public Vector4 (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}
	}

	/// <summary>A rotation, kept as Euler angles in degrees (0 to 360).</summary>
	public struct Quaternion
	{
		Vector3 angles;

		public Vector3 eulerAngles { get { return angles; } }

		public static Quaternion Euler (Vector3 euler)
		{
			return new Quaternion { angles = new Vector3 (Mathf.Repeat (euler.x, 360), Mathf.Repeat (euler.y, 360), Mathf.Repeat (euler.z, 360)) };
		}

		/// <summary>Turns each angle the short way round, t clamped to 0..1.</summary>
		public static Quaternion Lerp (Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Clamp (t, 0, 1);
			Vector3 from = a.angles, to = b.angles;
			return Euler (new Vector3 (from.x + Mathf.DeltaAngle (from.x, to.x) * t, from.y + Mathf.DeltaAngle (from.y, to.y) * t, from.z + Mathf.DeltaAngle (from.z, to.z) * t));
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color (Vector4 v)
		{
			return new Color (v.x, v.y, v.z, v.w);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		/// <summary>True inside; a rect of negative size holds nothing.</summary>
		public bool Contains (Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString ()
		{
			return string.Format ("({0:0.#}, {1:0.#}, {2:0.#}, {3:0.#})", x, y, width, height);
		}
	}

	public class RectOffset
	{
		public int left, right, top, bottom;

		public RectOffset (int left, int right, int top, int bottom)
		{
			this.left = left;
			this.right = right;
			this.top = top;
			this.bottom = bottom;
		}
	}

	public static class Mathf
	{
		public const float Rad2Deg = 57.29578f;

		public static float Clamp (float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}

		/// <summary>Wraps t into 0..length: 363 in 360 gives 3.</summary>
		public static float Repeat (float t, float length)
		{
			return Clamp (t - (float)System.Math.Floor (t / length) * length, 0, length);
		}

		/// <summary>The shortest turn from current to target, -180..180.</summary>
		public static float DeltaAngle (float current, float target)
		{
			float delta = Repeat (target - current, 360);
			return delta > 180 ? delta - 360 : delta;
		}

		public static float Atan2 (float y, float x)
		{
			return (float)System.Math.Atan2 (y, x);
		}

		public static float Abs (float f)
		{
			return System.Math.Abs (f);
		}

		public static float Max (float a, float b)
		{
			return a > b ? a : b;
		}

		public static int CeilToInt (float f)
		{
			return (int)System.Math.Ceiling (f);
		}
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random ();

		/// <summary>min to max - 1.</summary>
		public static int Range (int min, int max)
		{
			return source.Next (min, max);
		}
	}
}
