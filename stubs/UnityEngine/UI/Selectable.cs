// Stand-in for the Unity engine's UI.Selectable: base of the interactive UI components.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public partial class Selectable : UIBehaviour
	{
		public bool interactable { get; set; } = true;
	}
}
