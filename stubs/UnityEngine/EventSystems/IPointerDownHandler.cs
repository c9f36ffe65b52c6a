// Stand-in for the Unity engine's EventSystems.IPointerDownHandler: a component that handles this event.
namespace UnityEngine.EventSystems
{
	public partial interface IPointerDownHandler : IEventSystemHandler
	{
		void OnPointerDown(PointerEventData eventData);
	}
}
