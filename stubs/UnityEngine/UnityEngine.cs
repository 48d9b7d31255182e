// A plain stand-in for the Unity engine, not the engine itself: only the members that src/,
// example/ and tests/ call, so that the scripts build and run outside Unity.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public override string ToString () { return "(" + x + ", " + y + ")"; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Rect
	{
		public float left, top, width, height;
		public Rect (float left, float top, float width, float height)
		{
			this.left = left; this.top = top; this.width = width; this.height = height;
		}
		public override string ToString () { return "(" + left + ", " + top + ", " + width + ", " + height + ")"; }
	}

	public static class Mathf
	{
		public static float Max (float a, float b) { return Math.Max (a, b); }
	}

	public static class Screen
	{
		public static int width, height;
		public static void SetResolution (int width, int height, bool fullscreen)
		{
			// The fullscreen argument is ignored and the size changes at once here, whereas Unity
			// applies a new resolution only at the end of the current frame.
			Screen.width = width;
			Screen.height = height;
		}
	}

	public class Transform
	{
		public Vector3 position;
	}

	public class GameObject
	{
		public Transform transform = new Transform ();
		List<Component> components = new List<Component> ();

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public Component GetComponent (Type type)
		{
			return components.Find (type.IsInstanceOfType);
		}
	}

	public class Component
	{
		public GameObject gameObject;
	}

	public class MonoBehaviour : Component { }

	public class GUIText : Component
	{
		public Vector2 pixelOffset;
		public int fontSize;
	}

	public class GUITexture : Component
	{
		public Rect pixelInset;
	}

	public class GUIStyle
	{
		public int fontSize;
	}
}
