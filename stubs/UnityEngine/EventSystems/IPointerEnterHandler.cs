// Stand-in for the Unity engine's EventSystems.IPointerEnterHandler: a component that handles this event.
namespace UnityEngine.EventSystems
{
	public partial interface IPointerEnterHandler : IEventSystemHandler
	{
		void OnPointerEnter(PointerEventData eventData);
	}
}
