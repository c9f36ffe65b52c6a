// Stand-in for the Unity engine's Renderer: its order within its sorting layer.
namespace UnityEngine
{
	public partial class Renderer
	{
		public int sortingOrder { get; set; }
	}
}
