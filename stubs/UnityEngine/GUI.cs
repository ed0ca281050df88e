// Stand-in for the Unity engine (not Unity): immediate-mode GUI that draws nothing. Each call
// records what it would draw in Host.Drawn, and a button returns true when the host clicked it.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Font : Object
	{
	}

	public class GUISkin : Object
	{
	}

	public class Texture2D : Object
	{
		public Texture2D(int width, int height) { }
	}

	public enum TextAnchor { UpperCenter, MiddleCenter, MiddleRight }

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public Font font;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
		public TextAnchor alignment;
	}

	public static class GUI
	{
		static readonly Stack<Rect> grupos = new Stack<Rect>();

		public static GUISkin skin { get; set; }

		static void Draw(string kind, Rect position, string text)
		{
			foreach (Rect g in grupos)
			{
				position.x += g.x;
				position.y += g.y;
			}
			Host.Drawn.Add((kind, position, text));
		}

		public static void Label(Rect position, string text, GUIStyle style) { Draw("Label", position, text); }
		public static void Label(Rect position, Texture2D image) { Draw("Label", position, image?.name); }
		public static void Box(Rect position, string text) { Draw("Box", position, text); }
		public static bool Button(Rect position, string text) { return Button(position, text, null); }
		public static bool Button(Rect position, Texture2D image) { return Button(position, image?.name, null); }

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Draw("Button", position, text);
			if (Host.click == null || Host.click != text) return false;
			Host.click = null;
			return true;
		}

		public static void BeginGroup(Rect position) { grupos.Push(position); }
		public static void EndGroup() { grupos.Pop(); }
		internal static void Reset() { grupos.Clear(); }
	}
}
