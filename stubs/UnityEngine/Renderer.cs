// Stand-in for the Unity engine's Renderer: keeps its enabled state; nothing is drawn.
namespace UnityEngine
{
	public partial class Renderer : Component
	{
		public bool enabled { get; set; } = true;
	}
}
