// Stand-in for the Unity engine's MeshRenderer: draws the MeshFilter's mesh; nothing is drawn here.
namespace UnityEngine
{
	public partial class MeshRenderer : Renderer
	{
	}
}
