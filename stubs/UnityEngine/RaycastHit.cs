// Stand-in for the Unity engine's RaycastHit: where a ray hit a collider.
namespace UnityEngine
{
	public partial struct RaycastHit
	{
		public float distance { get; }
	}
}
