// Stand-in for the Unity engine's EventSystems.RaycastResult: the raycaster that made the hit.
namespace UnityEngine.EventSystems
{
	public partial struct RaycastResult
	{
		public BaseRaycaster module;
	}
}
