// Stand-in for the Unity engine's EventSystems.IEventSystemHandler: base of the event handler interfaces.
namespace UnityEngine.EventSystems
{
	public partial interface IEventSystemHandler
	{
	}
}
