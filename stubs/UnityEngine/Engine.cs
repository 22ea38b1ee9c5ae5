// Stands in for Unity's player loop: the host builds each scene's objects and runs the game a frame at a time.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public static class Engine {
		public static Action<int> sceneLoaded;
		public static bool quit;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> doomed = new List<Object>();
		internal static int next = -1;

		public static void Reset() {
			objects.Clear();
			doomed.Clear();
			next = -1;
			quit = false;
		}

		public static void Load(int level) {
			foreach (GameObject o in objects.ToArray()) {
				if (o.transform.parent == null && !o.kept) Remove(o);
			}
			Application.loadedLevel = level;
			sceneLoaded(level);
		}

		public static void Frame() {
			foreach (MonoBehaviour b in Behaviours(objects)) {
				if (!b.started && b.gameObject.activeInHierarchy) {
					b.started = true;
					b.Call("Start");
				}
			}
			foreach (GameObject o in objects.ToArray()) {
				if (o.activeInHierarchy && Over(o) != o.hovered) {
					o.hovered = !o.hovered;
					foreach (MonoBehaviour b in Behaviours(new[] { o })) b.Call(o.hovered ? "OnMouseEnter" : "OnMouseExit");
				}
			}
			foreach (MonoBehaviour b in Behaviours(objects)) {
				if (b.started && b.gameObject.activeInHierarchy) b.Call("Update");
			}
			// Only doomed GameObjects are removed; Destroy on a component changes nothing here,
			// whereas Unity removes that component.
			foreach (GameObject o in doomed.OfType<GameObject>()) Remove(o);
			doomed.Clear();
			Input.touches = new Touch[0];
			Input.mouseDown = false;
			Input.keyDown = KeyCode.None;
			if (next >= 0) {
				int level = next;
				next = -1;
				Load(level);
			}
		}

		static MonoBehaviour[] Behaviours(IEnumerable<GameObject> owners) {
			return owners.SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray();
		}

		static bool Over(GameObject o) {
			foreach (Component c in o.components) {
				if (c is GUIElement && ((GUIElement)c).HitTest(Input.mousePosition)) return true;
				if (c is Collider && ((Collider)c).rect.Contains(Input.mousePosition)) return true;
			}
			return false;
		}

		static void Remove(GameObject o) {
			foreach (Transform child in o.transform.children.ToArray()) Remove(child.gameObject);
			o.transform.parent = null;
			o.destroyed = true;
			objects.Remove(o);
		}
	}
}
