// Stand-in for the Unity engine's EventSystems.BaseRaycaster: a raycaster module and the camera its hits are seen through.
namespace UnityEngine.EventSystems
{
	public abstract partial class BaseRaycaster : UIBehaviour
	{
		public abstract Camera eventCamera { get; }
	}
}
