// Stand-in for the Unity engine's Input: there is no keyboard, mouse or touch screen, so no button is down, no touch is there and every axis reads 0.
using System;

namespace UnityEngine
{
	public static partial class Input
	{
		public static float GetAxis(string axisName)
		{
			return 0f;
		}

		public static bool GetMouseButton(int button)
		{
			return false;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return false;
		}

		public static Vector3 mousePosition
		{
			get { return Vector3.zero; }
		}

		public static int touchCount
		{
			get { return 0; }
		}

		public static Touch GetTouch(int index)
		{
			throw new ArgumentException("Index out of bounds.");
		}
	}
}
