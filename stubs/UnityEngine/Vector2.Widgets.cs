// Stand-in for the Unity engine's Vector2: the smaller and larger of two vectors, component by component.
using System;

namespace UnityEngine
{
	public partial struct Vector2
	{
		public static Vector2 Min(Vector2 lhs, Vector2 rhs)
		{
			return new Vector2(Math.Min(lhs.x, rhs.x), Math.Min(lhs.y, rhs.y));
		}

		public static Vector2 Max(Vector2 lhs, Vector2 rhs)
		{
			return new Vector2(Math.Max(lhs.x, rhs.x), Math.Max(lhs.y, rhs.y));
		}
	}
}
