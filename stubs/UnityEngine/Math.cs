// Stand-in for the Unity engine's math types, with only what the game's scripts use.
using System;

namespace UnityEngine {

	public struct Vector3 {
		public float x , y , z;

		public static readonly Vector3 zero;

		public Vector3 (float x , float y , float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a , Vector3 b) {
			return new Vector3(a.x + b.x , a.y + b.y , a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a , Vector3 b) {
			return new Vector3(a.x - b.x , a.y - b.y , a.z - b.z);
		}

		public override string ToString () {
			return string.Format("({0:F2}, {1:F2}, {2:F2})" , x , y , z);
		}
	}

	public struct Vector2 {
		public float x , y;

		public Vector2 (float x , float y) {
			this.x = x;
			this.y = y;
		}
	}

	/// <summary>
	/// Unity's Rect also has a constructor taking x, y, width and height; this one has only the
	/// fields and xMax.
	/// </summary>
	public struct Rect {
		public float x , y , width , height;

		public float xMax { get { return x + width; } }

		public override string ToString () {
			return string.Format("(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})" , x , y , width , height);
		}
	}

	public static class Mathf {
		public static int CeilToInt (float f) {
			return (int)Math.Ceiling(f);
		}
	}
}
