// Stand-in for the Unity engine's EventSystems.IEndDragHandler: a component that handles this event.
namespace UnityEngine.EventSystems
{
	public partial interface IEndDragHandler : IEventSystemHandler
	{
		void OnEndDrag(PointerEventData eventData);
	}
}
