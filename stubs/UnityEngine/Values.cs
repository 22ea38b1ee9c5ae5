// Stands in for Unity's value types and enums, with only the members the scripts and the host use.
namespace UnityEngine {
	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		internal bool Contains(Vector3 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static implicit operator Vector3(Vector2 v) {
			return new Vector3(v.x, v.y, 0);
		}
	}

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	public struct Ray {
		public Vector3 origin;
	}

	public struct RaycastHit {
	}

	public enum TouchPhase { Began, Stationary }

	/// <summary>
	/// Escape is 1 here, not Unity's 27; naming the key, as "key Escape" does, parses the same.
	/// </summary>
	public enum KeyCode { None, Escape }

	public enum RuntimePlatform { LinuxPlayer, IPhonePlayer, Android }
}
