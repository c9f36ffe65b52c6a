// Stand-in for the Unity engine's UI.MaskableGraphic.
namespace UnityEngine.UI
{
	public abstract partial class MaskableGraphic : Graphic
	{
	}
}
