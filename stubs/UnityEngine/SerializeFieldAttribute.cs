// Stand-in for the Unity engine's SerializeFieldAttribute (marks a private field as serialized).
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public sealed partial class SerializeFieldAttribute : Attribute
	{
	}
}
