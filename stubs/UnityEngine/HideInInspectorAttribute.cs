// Stand-in for the Unity engine's HideInInspectorAttribute (hides a field in the inspector).
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public sealed partial class HideInInspectorAttribute : Attribute
	{
	}
}
