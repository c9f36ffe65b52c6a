// Stand-in for the Unity engine's UI.Image: keeps its sprite; nothing is drawn.
namespace UnityEngine.UI
{
	public partial class Image : MaskableGraphic
	{
		public Sprite sprite { get; set; }
	}
}
