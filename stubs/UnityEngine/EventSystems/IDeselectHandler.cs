// Stand-in for the Unity engine's EventSystems.IDeselectHandler: a component that handles this event.
namespace UnityEngine.EventSystems
{
	public partial interface IDeselectHandler : IEventSystemHandler
	{
	}
}
