// Stand-in for the Unity engine's UI.Selectable: the graphic that shows its state.
namespace UnityEngine.UI
{
	public partial class Selectable
	{
		public Graphic targetGraphic { get; set; }
	}
}
