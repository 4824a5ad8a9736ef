// Stand-in for the Unity engine's value types and maths: Vector2, Vector3, Quaternion, Color, Rect,
// Matrix4x4, Mathf and Random, with the members the game's scripts call.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public override string ToString() { return "(" + x + ", " + y + ")"; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3(float x, float y) : this(x, y, 0) { }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 down { get { return new Vector3(0, -1, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return a * d; }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
		public static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
		/// <summary>
		/// Formats floats the default .NET way, whereas Unity shows one decimal, as in (1.0, 0.0,
		/// 0.0). Vector2 and Quaternion here print the same way.
		/// </summary>
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		/// <summary>Degrees about z, then x, then y, as the engine orders them.</summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			Func<float, double> half = d => d * Math.PI / 360;
			var qx = new Quaternion((float)Math.Sin(half(x)), 0, 0, (float)Math.Cos(half(x)));
			var qy = new Quaternion(0, (float)Math.Sin(half(y)), 0, (float)Math.Cos(half(y)));
			var qz = new Quaternion(0, 0, (float)Math.Sin(half(z)), (float)Math.Cos(half(z)));
			return qy * qx * qz;
		}
		public static Quaternion Euler(Vector3 e) { return Euler(e.x, e.y, e.z); }

		/// <summary>The degrees that Euler takes back to this rotation, each from 0 to 360.</summary>
		public Vector3 eulerAngles
		{
			get
			{
				Func<double, float> deg = r => { var d = (float)(r * 180 / Math.PI); return d < 0 ? d + 360 : d; };
				double sx = Math.Max(-1, Math.Min(1, 2 * (w * x - y * z)));
				return new Vector3(deg(Math.Asin(sx)), deg(Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y))), deg(Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z))));
			}
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}
		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			var u = new Vector3(q.x, q.y, q.z);
			var t = 2 * Vector3.Cross(u, v);
			return v + q.w * t + Vector3.Cross(u, t);
		}
		public static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Clamp01(t);
			double dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			if (dot < 0) { b = new Quaternion(-b.x, -b.y, -b.z, -b.w); dot = -dot; }
			double wa = 1 - t, wb = t;
			if (dot < 0.9995)
			{
				double theta = Math.Acos(dot), sin = Math.Sin(theta);
				wa = Math.Sin((1 - t) * theta) / sin; wb = Math.Sin(t * theta) / sin;
			}
			var q = new Quaternion((float)(wa * a.x + wb * b.x), (float)(wa * a.y + wb * b.y), (float)(wa * a.z + wb * b.z), (float)(wa * a.w + wb * b.w));
			var n = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
		}
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ", " + w + ")"; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public Color(float r, float g, float b) : this(r, g, b, 1) { }
		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static bool operator ==(Color x, Color y) { return x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a; }
		public static bool operator !=(Color x, Color y) { return !(x == y); }
		public override bool Equals(object o) { return o is Color && (Color)o == this; }
		public override int GetHashCode() { return (r, g, b, a).GetHashCode(); }
		/// <summary>
		/// Trims trailing zeros, giving RGBA(1, 0, 0, 1), whereas Unity prints three decimals each,
		/// as in RGBA(1.000, 0.000, 0.000, 1.000).
		/// </summary>
		public override string ToString() { return string.Format("RGBA({0:0.###}, {1:0.###}, {2:0.###}, {3:0.###})", r, g, b, a); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
	}

	/// <summary>Row-major 3x3 linear part and a translation: what TRS, MultiplyVector and MultiplyPoint need.</summary>
	public struct Matrix4x4
	{
		float[] m; Vector3 t;
		public static Matrix4x4 identity { get { return TRS(Vector3.zero, Quaternion.identity, Vector3.one); } }
		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
		{
			Vector3 cx = q * new Vector3(s.x, 0, 0), cy = q * new Vector3(0, s.y, 0), cz = q * new Vector3(0, 0, s.z);
			return new Matrix4x4 { m = new[] { cx.x, cy.x, cz.x, cx.y, cy.y, cz.y, cx.z, cy.z, cz.z }, t = pos };
		}
		public Vector3 MultiplyVector(Vector3 v)
		{
			// Here a default Matrix4x4, which has no array, acts as the identity, whereas Unity's
			// default matrix is all zeros.
			var a = m ?? identity.m;
			return new Vector3(a[0] * v.x + a[1] * v.y + a[2] * v.z, a[3] * v.x + a[4] * v.y + a[5] * v.z, a[6] * v.x + a[7] * v.y + a[8] * v.z);
		}
		public Vector3 MultiplyPoint(Vector3 v) { return MultiplyVector(v) + t; }
		public Matrix4x4 inverse
		{
			get
			{
				var a = m ?? identity.m;
				float det = a[0] * (a[4] * a[8] - a[5] * a[7]) - a[1] * (a[3] * a[8] - a[5] * a[6]) + a[2] * (a[3] * a[7] - a[4] * a[6]);
				var i = new[] { a[4] * a[8] - a[5] * a[7], a[2] * a[7] - a[1] * a[8], a[1] * a[5] - a[2] * a[4],
					a[5] * a[6] - a[3] * a[8], a[0] * a[8] - a[2] * a[6], a[2] * a[3] - a[0] * a[5],
					a[3] * a[7] - a[4] * a[6], a[1] * a[6] - a[0] * a[7], a[0] * a[4] - a[1] * a[3] };
				for (int k = 0; k < 9; k++) i[k] /= det;
				var r = new Matrix4x4 { m = i };
				r.t = -r.MultiplyVector(t);
				return r;
			}
		}
	}

	public static class Mathf
	{
		public static float Abs(float f) { return Math.Abs(f); }
		public static float Clamp01(float v) { return v < 0 ? 0 : v > 1 ? 1 : v; }
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }
		public static float Repeat(float t, float length) { return t - (float)Math.Floor(t / length) * length; }
		public static float LerpAngle(float a, float b, float t)
		{
			float delta = Repeat(b - a, 360);
			if (delta > 180) delta -= 360;
			return a + delta * Clamp01(t);
		}
		public static float MoveTowards(float current, float target, float maxDelta)
		{
			return Math.Abs(target - current) <= maxDelta ? target : current + Math.Sign(target - current) * maxDelta;
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static int seed { set { random = new System.Random(value); } }
		/// <summary>
		/// Stays below 1, as NextDouble does, whereas Unity's value can also be 1.
		/// </summary>
		public static float value { get { return (float)random.NextDouble(); } }
		/// <summary>The int form never returns max.</summary>
		public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }
		/// <summary>
		/// Likewise never reaches max unless min equals max, whereas Unity's float Range can return
		/// max.
		/// </summary>
		public static float Range(float min, float max) { return min + (max - min) * value; }
	}
}
