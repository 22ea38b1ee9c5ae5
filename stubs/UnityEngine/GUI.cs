// Stands in for Unity's GUI elements and textures: they hold what they show, and nothing is drawn.
namespace UnityEngine {
	public class GUIElement : Component {
		/// <summary>
		/// Always false; Unity's GUIText hit-tests its screen area.
		/// </summary>
		public virtual bool HitTest(Vector3 screenPosition) {
			return false;
		}
	}

	public class GUITexture : GUIElement {
		public Texture texture;
		public Rect pixelInset;

		public override bool HitTest(Vector3 screenPosition) {
			return pixelInset.Contains(screenPosition);
		}
	}

	public class GUIText : GUIElement {
		public string text;
		public int fontSize;
	}

	public class Texture : Object {
	}

	public class Texture2D : Texture {
	}
}
