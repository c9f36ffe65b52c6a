// Stand-in for the Unity engine's EventSystems.EventSystem: the scene's input event dispatcher (no input reaches it here).
namespace UnityEngine.EventSystems
{
	public partial class EventSystem : UIBehaviour
	{
	}
}
