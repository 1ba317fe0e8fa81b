// Stand-in for the Unity engine, which is not rebuilt: the vector maths that the game's scripts call.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }

		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }

		// A vector too short to have a direction normalizes to zero.
		public Vector3 normalized
		{
			get
			{
				float m = magnitude;
				return m > 1e-5f ? this * (1 / m) : new Vector3 ();
			}
		}

		public static float Dot (Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }

		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }

		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	// A rotation held as Euler angles in degrees, applied about z, then x, then y, as Unity applies them:
	// y is the heading (0 faces +z, 90 faces +x) and a positive x tips the front down.
	public struct Quaternion
	{
		Vector3 angulos;

		public Vector3 eulerAngles
		{
			get { return new Vector3 (Grau (angulos.x), Grau (angulos.y), Grau (angulos.z)); }
			set { angulos = value; }
		}

		static float Grau (float a)
		{
			a %= 360;
			return a < 0 ? a + 360 : a;
		}

		// Turns +z to face forward with +y up; a zero forward gives no rotation.
		public static Quaternion LookRotation (Vector3 forward)
		{
			var q = new Quaternion ();
			if (forward.magnitude > 0)
			{
				double plano = Math.Sqrt (forward.x * forward.x + forward.z * forward.z);
				q.angulos = new Vector3 ((float)(-Math.Atan2 (forward.y, plano) * 180 / Math.PI), (float)(Math.Atan2 (forward.x, forward.z) * 180 / Math.PI), 0);
			}
			return q;
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			double z = q.angulos.z * Math.PI / 180, x = q.angulos.x * Math.PI / 180, y = q.angulos.y * Math.PI / 180;
			var a = new Vector3 ((float)(v.x * Math.Cos (z) - v.y * Math.Sin (z)), (float)(v.x * Math.Sin (z) + v.y * Math.Cos (z)), v.z);
			var b = new Vector3 (a.x, (float)(a.y * Math.Cos (x) - a.z * Math.Sin (x)), (float)(a.y * Math.Sin (x) + a.z * Math.Cos (x)));
			return new Vector3 ((float)(b.x * Math.Cos (y) + b.z * Math.Sin (y)), b.y, (float)(-b.x * Math.Sin (y) + b.z * Math.Cos (y)));
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}

		public Vector3 GetPoint (float distance) { return origin + direction * distance; }
	}

	public struct Plane
	{
		Vector3 normal;
		float distance;

		public Plane (Vector3 inNormal, Vector3 inPoint)
		{
			normal = inNormal.normalized;
			distance = -Vector3.Dot (normal, inPoint);
		}

		// True when the ray meets the plane in front of its origin; enter is how far along the ray.
		public bool Raycast (Ray ray, out float enter)
		{
			float a = Vector3.Dot (ray.direction, normal);
			if (Math.Abs (a) < 1e-6f)
			{
				enter = 0;
				return false;
			}
			enter = -(Vector3.Dot (ray.origin, normal) + distance) / a;
			return enter > 0;
		}
	}
}
