// Stand-in for the Unity engine: the value types, the style and the language list that the
// scripts use.
namespace UnityEngine
{
	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Resolution
	{
		public int width, height;
	}

	public class GUIStyle
	{
		public int fontSize { get; set; }
	}

	public enum SystemLanguage
	{
		English,
		German
	}
}
