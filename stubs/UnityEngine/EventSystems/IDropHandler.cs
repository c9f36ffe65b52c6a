// Stand-in for the Unity engine's EventSystems.IDropHandler: a component that handles this event.
namespace UnityEngine.EventSystems
{
	public partial interface IDropHandler : IEventSystemHandler
	{
		void OnDrop(PointerEventData eventData);
	}
}
