// Stand-in for the Unity engine's EventSystems.IUpdateSelectedHandler: a component that handles this event.
namespace UnityEngine.EventSystems
{
	public partial interface IUpdateSelectedHandler : IEventSystemHandler
	{
	}
}
