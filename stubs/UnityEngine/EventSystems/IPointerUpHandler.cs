// Stand-in for the Unity engine's EventSystems.IPointerUpHandler: a component that handles this event.
namespace UnityEngine.EventSystems
{
	public partial interface IPointerUpHandler : IEventSystemHandler
	{
		void OnPointerUp(PointerEventData eventData);
	}
}
