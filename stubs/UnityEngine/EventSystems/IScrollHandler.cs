// Stand-in for the Unity engine's EventSystems.IScrollHandler: a component that handles this event.
namespace UnityEngine.EventSystems
{
	public partial interface IScrollHandler : IEventSystemHandler
	{
	}
}
