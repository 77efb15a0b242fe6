// The plain stand-in for the Unity engine: its vector, rotation and rect types. The math hands on
// to System.Numerics.
using System;
using System.Globalization;
using N = System.Numerics;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z){ this.x = x; this.y = y; this.z = z; }
		internal Vector3(N.Vector3 v) : this(v.X, v.Y, v.Z) {}
		internal N.Vector3 N { get { return new N.Vector3(x, y, z); } }

		public static Vector3 operator +(Vector3 a, Vector3 b){ return new Vector3(a.N + b.N); }
		public static Vector3 operator -(Vector3 a, Vector3 b){ return new Vector3(a.N - b.N); }
		public static Vector3 operator *(Vector3 a, float d){ return new Vector3(a.N * d); }
		public static Vector3 operator /(Vector3 a, float d){ return new Vector3(a.N / d); }

		public override string ToString(){ return "(" + Show(x) + ", " + Show(y) + ", " + Show(z) + ")"; }
		static string Show(float v){ return (MathF.Round(v, 3) + 0f).ToString(CultureInfo.InvariantCulture); }
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y){ this.x = x; this.y = y; }
		public static Vector2 zero { get { return new Vector2(0, 0); } }
	}

	public struct Quaternion {
		const float Deg = 180 / MathF.PI;
		internal N.Quaternion q;

		internal Quaternion(N.Quaternion q){ this.q = q; }
		/// <summary>
		/// Internal in this stub, while Unity's Quaternion.identity is public.
		/// </summary>
		internal static Quaternion identity { get { return new Quaternion(N.Quaternion.Identity); } }

		// Degrees, turned about z, then x, then y.
		public static Quaternion Euler(float x, float y, float z){
			return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y / Deg, x / Deg, z / Deg));
		}
		public static Quaternion Slerp(Quaternion a, Quaternion b, float t){
			return new Quaternion(N.Quaternion.Slerp(a.q, b.q, Math.Clamp(t, 0f, 1f)));
		}
		public static Quaternion Inverse(Quaternion r){ return new Quaternion(N.Quaternion.Inverse(r.q)); }
		public static Quaternion operator *(Quaternion a, Quaternion b){ return new Quaternion(a.q * b.q); }
		public static Vector3 operator *(Quaternion r, Vector3 v){ return new Vector3(N.Vector3.Transform(v.N, r.q)); }

		/// <summary>
		/// Each angle comes from Atan2, so it lies between -180 and 180 here, whereas Unity gives
		/// angles from 0 to 360.
		/// </summary>
		public Vector3 eulerAngles {
			get {
				Vector3 f = this * new Vector3(0, 0, 1);
				float x = MathF.Atan2(-f.y, MathF.Sqrt(f.x * f.x + f.z * f.z)) * Deg, y = MathF.Atan2(f.x, f.z) * Deg;
				Vector3 up = Inverse(Euler(x, y, 0)) * this * new Vector3(0, 1, 0);
				return new Vector3(x, y, MathF.Atan2(-up.x, up.y) * Deg);
			}
		}
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height){ this.x = x; this.y = y; this.width = width; this.height = height; }
	}
}
