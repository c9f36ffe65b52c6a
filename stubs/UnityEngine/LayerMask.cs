// Stand-in for the Unity engine's LayerMask: the engine's built-in layer names (a project's own layers are not set up here).
using System;

namespace UnityEngine
{
	public partial struct LayerMask
	{
		static readonly string[] s_BuiltinLayers = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI" };

		/// <summary>The layer index of a built-in layer name, -1 for any other name.</summary>
		public static int NameToLayer(string layerName)
		{
			return layerName == null ? -1 : Array.IndexOf(s_BuiltinLayers, layerName);
		}
	}
}
