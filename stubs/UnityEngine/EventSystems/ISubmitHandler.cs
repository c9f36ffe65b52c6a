// Stand-in for the Unity engine's EventSystems.ISubmitHandler: a component that handles this event.
namespace UnityEngine.EventSystems
{
	public partial interface ISubmitHandler : IEventSystemHandler
	{
	}
}
