// Stand-in for the Unity engine's EventSystems.ISelectHandler: a component that handles this event.
namespace UnityEngine.EventSystems
{
	public partial interface ISelectHandler : IEventSystemHandler
	{
	}
}
