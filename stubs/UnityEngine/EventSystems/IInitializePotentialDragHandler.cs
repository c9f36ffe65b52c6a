// Stand-in for the Unity engine's EventSystems.IInitializePotentialDragHandler: a component that handles this event.
namespace UnityEngine.EventSystems
{
	public partial interface IInitializePotentialDragHandler : IEventSystemHandler
	{
	}
}
