// Stand-in for Unity UI's RaycastResult: the object a UI raycast hit and the raycaster that made the hit.
namespace UnityEngine.EventSystems
{
	public partial struct RaycastResult
	{
		public GameObject gameObject { get; set; }

		public BaseRaycaster module;
	}
}
