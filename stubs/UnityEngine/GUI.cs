// Stand-in for Unity's immediate-mode GUI: GUI, GUISkin, GUIStyle, textures and Screen. Nothing is
// rendered: every call of the frame is kept as a line of the frame's screen (Engine.screen), and
// GUI.Button answers the frame's click.
namespace UnityEngine {

	public class GUIStyle {
		public string name;
	}

	public class GUISkin : Object {
		public GUIStyle[] customStyles;
	}

	public class Texture : Object {
	}

	public class Texture2D : Texture {
	}

	public class GUIText : Component {
	}

	public enum ScaleMode {
		StretchToFill,
		ScaleAndCrop,
		ScaleToFit
	}

	public static class Screen {
		public static int width = 640;
		public static int height = 1136;
	}

	public static class GUI {
		public static Matrix4x4 matrix = Matrix4x4.identity;

		/// <summary>
		/// True for the first button of the pass whose rect holds the click, which it uses up.
		/// </summary>
		public static bool Button (Rect position, string text, GUIStyle style) {
			Rect onScreen = Draw ("Button", style.name, text, position);
			if (Engine.click == null)
				return false;
			Vector3 click = Engine.click.Value;
			if (click.x < onScreen.x || click.y < onScreen.y || click.x > onScreen.x + onScreen.width || click.y > onScreen.y + onScreen.height)
				return false;
			Engine.click = null;
			return true;
		}

		public static void Box (Rect position, string text) {
			Draw ("Box", "box", text, position);
		}

		public static void Box (Rect position, string text, GUIStyle style) {
			Draw ("Box", style.name, text, position);
		}

		public static void Label (Rect position, string text) {
			Draw ("Label", "label", text, position);
		}

		public static void Label (Rect position, string text, GUIStyle style) {
			Draw ("Label", style.name, text, position);
		}

		public static void DrawTexture (Rect position, Texture image) {
			Draw ("DrawTexture", image.name, string.Empty, position);
		}

		public static void DrawTexture (Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) {
			Draw ("DrawTexture", image.name, string.Empty, position);
		}

		/// <summary>
		/// Keeps the call as a screen line, with its rect mapped through matrix to screen pixels.
		/// </summary>
		static Rect Draw (string kind, string look, string text, Rect position) {
			Vector3 from = matrix.MultiplyPoint (new Vector3 (position.x, position.y, 0));
			Vector3 to = matrix.MultiplyPoint (new Vector3 (position.x + position.width, position.y + position.height, 0));
			Rect onScreen = new Rect (from.x, from.y, to.x - from.x, to.y - from.y);
			Engine.screen.Add (string.Format ("{0} {1} \"{2}\" {3:0},{4:0} {5:0}x{6:0}", kind, look, text, onScreen.x, onScreen.y, onScreen.width, onScreen.height));
			return onScreen;
		}
	}
}
