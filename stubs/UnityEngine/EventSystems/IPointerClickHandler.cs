// Stand-in for the Unity engine's EventSystems.IPointerClickHandler: a component that handles this event.
namespace UnityEngine.EventSystems
{
	public partial interface IPointerClickHandler : IEventSystemHandler
	{
		void OnPointerClick(PointerEventData eventData);
	}
}
