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
	}
}
