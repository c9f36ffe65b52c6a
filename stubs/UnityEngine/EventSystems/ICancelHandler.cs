// Stand-in for the Unity engine's EventSystems.ICancelHandler: a component that handles this event.
namespace UnityEngine.EventSystems
{
	public partial interface ICancelHandler : IEventSystemHandler
	{
	}
}
