// Stand-in for the Unity engine's EventSystems.IDragHandler: a component that handles this event.
namespace UnityEngine.EventSystems
{
	public partial interface IDragHandler : IEventSystemHandler
	{
		void OnDrag(PointerEventData eventData);
	}
}
