// Stand-in for the Unity engine's UI.CanvasScaler: keeps how a canvas matches the screen's width or height.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public partial class CanvasScaler : UIBehaviour
	{
		public float matchWidthOrHeight { get; set; }
	}
}
