// Stand-in for the Unity engine's UI.Text: keeps its text and font size; nothing is drawn.
namespace UnityEngine.UI
{
	public partial class Text : MaskableGraphic
	{
		public virtual string text { get; set; } = "";
		public int fontSize { get; set; } = 14;
	}
}
