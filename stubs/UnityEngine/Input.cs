// Stands in for Unity's input, application, screen, camera, physics and console: the host sets what they report.
using System;

namespace UnityEngine {
	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		public static bool mouseDown;
		public static KeyCode keyDown;

		public static int touchCount {
			get { return touches.Length; }
		}

		public static bool GetMouseButtonDown(int button) {
			return button == 0 && mouseDown;
		}

		public static bool GetButtonDown(string buttonName) {
			return buttonName == "Fire1" && mouseDown;
		}

		public static bool GetKeyDown(KeyCode key) {
			return key == keyDown;
		}
	}

	public static class Application {
		public static RuntimePlatform platform;

		public static int loadedLevel { get; internal set; }

		public static void LoadLevel(int index) {
			Engine.next = index;
		}

		public static void Quit() {
			Engine.quit = true;
		}
	}

	public static class Screen {
		public static int width = 1024, height = 768;
	}

	public class Camera {
		public static Camera main = new Camera();

		public Ray ScreenPointToRay(Vector3 position) {
			return new Ray { origin = position };
		}
	}

	public static class Physics {
		/// <summary>
		/// Tests only the ray origin against collider rectangles and leaves hitInfo empty; Unity
		/// casts along the ray and fills in the hit.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) {
			hitInfo = new RaycastHit();
			foreach (Collider c in Object.FindObjectsOfType(typeof(Collider))) {
				if (c.rect.Contains(ray.origin)) return true;
			}
			return false;
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}
}
