// Stand-in for the Unity engine: the object and component types that the scripts use. The real
// engine creates and destroys these; here the player creates them and nothing is destroyed.
namespace UnityEngine
{
	public class Object
	{
		// Unity's null comparison: an object that does not exist compares equal to null and reads as
		// false.
		public static implicit operator bool (Object exists) { return !ReferenceEquals(exists, null); }

		public static bool operator == (Object x, Object y) { return ReferenceEquals(x, y); }

		public static bool operator != (Object x, Object y) { return !ReferenceEquals(x, y); }

		public override bool Equals (object other) { return ReferenceEquals(this, other); }

		public override int GetHashCode () { return base.GetHashCode(); }
	}

	public class Component : Object
	{
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Camera : Behaviour
	{
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset { get; set; }
	}

	public class TextAsset : Object
	{
		public TextAsset (string text) { this.text = text; }

		public string text { get; }
	}
}
