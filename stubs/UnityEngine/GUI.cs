// Stand-in of Unity's immediate-mode GUI: draws and buttons are recorded for the host (Player.draws, Player.buttons), nothing is rendered.
using System;

namespace UnityEngine
{
	public static class GUI
	{
		public static int depth { get; set; }
		public static Matrix4x4 matrix { get; set; }
		public static GUISkin skin { get; } = new GUISkin();

		public static void DrawTexture(Rect position, Texture image) { DrawTexture(position, image, ScaleMode.StretchToFill); }

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { Player.draws.Add(new Player.Draw(image, position, null)); }

		public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords) { Player.draws.Add(new Player.Draw(image, position, texCoords)); }

		// True in the GUI pass whose click was pressed and released inside the rect; the first button hit takes it.
		public static bool Button(Rect position, string text)
		{
			Player.buttons.Add(position);
			return Player.TakeClick(position);
		}
	}

	public enum ScaleMode { StretchToFill }

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
			float c = (float)Math.Cos(angle * Math.PI / 180), s = (float)Math.Sin(angle * Math.PI / 180);
			var rotation = new Matrix4x4 { m00 = c, m01 = -s, m10 = s, m11 = c,
				m03 = pivotPoint.x - (c * pivotPoint.x - s * pivotPoint.y), m13 = pivotPoint.y - (s * pivotPoint.x + c * pivotPoint.y) };
			GUI.matrix = rotation * GUI.matrix;
		}
	}

	public class GUISkin
	{
		public GUIStyle button = new GUIStyle();
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState(), focused = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState();
	}

	public class GUIStyleState
	{
		public Texture2D background = new Texture2D(1, 1) { name = "builtin skin" };
	}
}
