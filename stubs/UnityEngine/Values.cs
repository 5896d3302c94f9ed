// Stand-in for the Unity engine: its value types, with the text forms that the stored constants use.
using System;

namespace UnityEngine
{
	/// <summary>
	/// There is no == here. Unity's == on vectors allows a tiny difference, while its Equals is
	/// exact, as here.
	/// </summary>
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public override string ToString()
		{
			return $"({x:F2}, {y:F2})";
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString()
		{
			return $"({x:F2}, {y:F2}, {z:F2})";
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public override string ToString()
		{
			return $"(x:{x:F2}, y:{y:F2}, width:{width:F2}, height:{height:F2})";
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color black { get { return new Color(0f, 0f, 0f, 1f); } }

		public override string ToString()
		{
			return $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
		}
	}

	public struct Color32
	{
		public byte r;
		public byte g;
		public byte b;
		public byte a;

		public Color32(byte r, byte g, byte b, byte a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		/// <summary>
		/// Each component from 0..1 to the nearest of 0..255.
		/// </summary>
		public static implicit operator Color32(Color c)
		{
			return new Color32(ToByte(c.r), ToByte(c.g), ToByte(c.b), ToByte(c.a));
		}

		private static byte ToByte(float value)
		{
			return (byte)Math.Round(Math.Clamp(value, 0f, 1f) * 255f);
		}

		public override string ToString()
		{
			return $"RGBA({r}, {g}, {b}, {a})";
		}
	}
}
