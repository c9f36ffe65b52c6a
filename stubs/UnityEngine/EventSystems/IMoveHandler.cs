// Stand-in for the Unity engine's EventSystems.IMoveHandler: a component that handles this event.
namespace UnityEngine.EventSystems
{
	public partial interface IMoveHandler : IEventSystemHandler
	{
	}
}
