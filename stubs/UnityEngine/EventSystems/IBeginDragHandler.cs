// Stand-in for the Unity engine's EventSystems.IBeginDragHandler: a component that handles this event.
namespace UnityEngine.EventSystems
{
	public partial interface IBeginDragHandler : IEventSystemHandler
	{
		void OnBeginDrag(PointerEventData eventData);
	}
}
