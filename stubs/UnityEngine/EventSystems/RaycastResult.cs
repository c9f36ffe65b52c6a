// Stand-in for Unity UI's RaycastResult: the object a UI raycast hit.
namespace UnityEngine.EventSystems
{
	public partial struct RaycastResult
	{
		public GameObject gameObject { get; set; }
	}
}
