// Stand-in for the Unity engine's EventSystems.PointerEventData: where the pointer is and where it was pressed.
namespace UnityEngine.EventSystems
{
	public partial class PointerEventData
	{
		public Vector2 position { get; set; }
		public Vector2 pressPosition { get; set; }
	}
}
