// Stand-in for the game engine (UnityEngine 4.x), not the engine: the vector and rotation maths that the
// game's scripts call.
using System;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) { this.x = x; this.y = y; }

		public static Vector2 zero { get { return new Vector2(0, 0); } }

		public static implicit operator Vector2 (Vector3 v) { return new Vector2(v.x, v.y); }
		public static Vector2 operator - (Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
		public static Vector2 operator * (float d, Vector2 a) { return new Vector2(d * a.x, d * a.y); }
		/// <summary>
		/// This compares exactly, component by component. Unity's Vector2 == also counts two
		/// vectors as equal when their difference is only tiny.
		/// </summary>
		public static bool operator == (Vector2 a, Vector2 b) { return a.x == b.x && a.y == b.y; }
		public static bool operator != (Vector2 a, Vector2 b) { return !(a == b); }
		public override bool Equals (object o) { return o is Vector2 && this == (Vector2)o; }
		public override int GetHashCode () { return x.GetHashCode() ^ y.GetHashCode(); }
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		/// <summary>
		/// Prints two decimals per component, where Unity's Vector3.ToString prints one.
		/// </summary>
		public override string ToString () { return "(" + x.ToString("0.00") + ", " + y.ToString("0.00") + ", " + z.ToString("0.00") + ")"; }
	}

	/// <summary>A unit quaternion; Euler angles turn about z, then x, then y, as the engine does.</summary>
	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		static Quaternion About (float degrees, float ax, float ay, float az) {
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin(half);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
		}

		public static Quaternion Euler (float x, float y, float z) {
			return About(y, 0, 1, 0) * About(x, 1, 0, 0) * About(z, 0, 0, 1);
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			float tx = 2 * (q.y * v.z - q.z * v.y), ty = 2 * (q.z * v.x - q.x * v.z), tz = 2 * (q.x * v.y - q.y * v.x);
			return new Vector3(
				v.x + q.w * tx + q.y * tz - q.z * ty,
				v.y + q.w * ty + q.z * tx - q.x * tz,
				v.z + q.w * tz + q.x * ty - q.y * tx);
		}

		/// <summary>The angles, each from 0 to 360, that Euler turns back into this rotation.</summary>
		public Vector3 eulerAngles {
			get {
				double pitch = Math.Asin(Math.Clamp(-2 * (y * z - w * x), -1, 1));
				double yaw = Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
				double roll = Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				return new Vector3(Degrees(pitch), Degrees(yaw), Degrees(roll));
			}
		}

		static float Degrees (double radians) {
			float d = (float)(radians * 180 / Math.PI);
			return d < 0 ? d + 360 : d;
		}
	}

	public static class Mathf {
		public static float Clamp (float value, float min, float max) {
			return value < min ? min : value > max ? max : value;
		}
	}
}
