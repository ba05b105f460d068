// Stand-in for the Unity engine's immediate-mode GUI that the game script calls. Rects count from
// the top left. A button or slider takes the pass's click when its rect holds it, and uses it up;
// the repaint pass records what it draws.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ScaleMode
	{
		StretchToFill,
		ScaleAndCrop
	}

	public class GUIStyle
	{
		public string name;

		public int fontSize;

		public float fixedWidth;

		public float fixedHeight;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;

		public GUIStyle horizontalSlider = new GUIStyle();

		public GUIStyle horizontalSliderThumb = new GUIStyle();
	}

	public static class GUI
	{
		public static GUISkin skin;

		// The click of the pass that OnGUI runs for, until a control uses it.
		public static Vector2? click;

		public static bool repaint;

		public static List<string> drawn = new List<string>();

		private static void Draw(string what, Rect position)
		{
			if (repaint)
			{
				drawn.Add(what + " " + position);
			}
		}

		private static bool Take(Rect position)
		{
			if (click == null || !position.Contains(click.Value))
			{
				return false;
			}
			click = null;
			return true;
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			DrawTexture(position, image, ScaleMode.StretchToFill);
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode)
		{
			Draw(image.name, position);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Draw("\"" + text + "\" " + style.name, position);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Draw("button " + style.name, position);
			return Take(position);
		}

		// topValue at the rect's top edge, bottomValue at its bottom.
		public static float VerticalSlider(Rect position, float value, float topValue, float bottomValue)
		{
			Draw("slider " + value, position);
			Vector2? at = click;
			if (Take(position))
			{
				return topValue + (bottomValue - topValue) * (at.Value.y - position.y) / position.height;
			}
			return value;
		}
	}
}
