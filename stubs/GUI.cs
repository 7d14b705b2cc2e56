// Stand-in for the Unity engine: not Unity itself, only the immediate-mode GUI members that the game's scripts call.
// Nothing is drawn: each item of this frame's pass is recorded in Engine.gui, so that the start can print it.
namespace UnityEngine
{
	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public string name;
		public int fontSize;
		public Font font;
		public GUIStyleState normal = new GUIStyleState();

		public GUIStyle() { }

		public GUIStyle(GUIStyle other)
		{
			name = other.name;
			fontSize = other.fontSize;
			font = other.font;
			normal.textColor = other.normal.textColor;
		}
	}

	public class GUISkin
	{
		public GUIStyle label = new GUIStyle { name = "label" };
		public GUIStyle[] customStyles;
	}

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));
		public static GUISkin skin = new GUISkin();
		// A click fires one button a pass, as Unity's GUI uses up the mouse event.
		internal static bool used;

		public static void DrawTexture(Rect position, Texture image) => Draw("texture " + image.name, position);

		public static void Label(Rect position, string text, GUIStyle style) => Draw("label \"" + text + "\"", position);

		// True on the frame the mouse is released, when the press and the release were both inside.
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Draw("button " + style.name, position);
			if (used || !Input.GetMouseButtonUp(0) || !Hit(position, Input.pressPosition) || !Hit(position, Input.guiPosition))
				return false;
			return used = true;
		}

		// True while the mouse is held inside.
		public static bool RepeatButton(Rect position, string text, GUIStyle style)
		{
			Draw("button " + style.name, position);
			return Input.GetMouseButton(0) && Hit(position, Input.guiPosition);
		}

		static void Draw(string item, Rect position) => Engine.gui.Add(item + " " + position);

		static bool Hit(Rect position, Vector3 point)
		{
			Vector3 a = matrix.MultiplyPoint(new Vector3(position.x, position.y, 0));
			Vector3 b = matrix.MultiplyPoint(new Vector3(position.x + position.width, position.y + position.height, 0));
			return new Rect(a.x, a.y, b.x - a.x, b.y - a.y).Contains(point);
		}
	}
}
