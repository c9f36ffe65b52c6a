// Stand-in for the Unity engine's EventSystems.IPointerExitHandler: a component that handles this event.
namespace UnityEngine.EventSystems
{
	public partial interface IPointerExitHandler : IEventSystemHandler
	{
		void OnPointerExit(PointerEventData eventData);
	}
}
