// Stand-in for the Unity engine's immediate-mode GUI and screen: the renderer writes one line per
// widget drawn, and a button answers the click that the host queued with Engine.Click.
using System;

namespace UnityEngine {

	public static class Screen {
		public static int width = 960;
		public static int height = 640;
	}

	public class Texture2D : Object {
		public int width , height;

		public Texture2D (int width , int height) {
			this.width = width;
			this.height = height;
		}
	}

	public enum TextAnchor {
		MiddleLeft , 
		MiddleCenter , 
		MiddleRight , 
	}

	public class GUIStyleState {
		public Texture2D background;
	}

	public class GUIStyle {
		public GUIStyleState normal = new GUIStyleState();
		public int fontSize;
		public TextAnchor alignment;
	}

	public class GUIContent {
		public static GUIContent none = new GUIContent();
	}

	public class GUIText : Component {
		public string text;
		public int fontSize;
	}

	public static class GUI {
		public static void Box (Rect position , GUIContent content , GUIStyle style) {
			Console.WriteLine("GUI.Box " + position);
		}

		public static bool Button (Rect position , GUIContent content , GUIStyle style) {
			Console.WriteLine("GUI.Button " + position);
			Vector2? click = Engine.click;
			return click.HasValue && click.Value.x >= position.x && click.Value.x < position.xMax && click.Value.y >= position.y && click.Value.y < position.y + position.height;
		}

		public static void Label (Rect position , string text , GUIStyle style) {
			Console.WriteLine("GUI.Label " + position + " " + text);
		}
	}
}
