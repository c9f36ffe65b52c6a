// Stand-in for the Unity engine's LineRenderer: a renderer that draws a line; nothing is drawn here.
namespace UnityEngine
{
	public sealed partial class LineRenderer : Renderer
	{
	}
}
