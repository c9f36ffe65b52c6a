// Stand-in for the Unity engine's CanvasRenderer: keeps whether its graphic is culled; nothing is drawn.
namespace UnityEngine
{
	public sealed partial class CanvasRenderer : Component
	{
		public bool cull { get; set; }
	}
}
