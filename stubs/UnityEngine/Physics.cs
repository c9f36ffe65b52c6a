// Stand-in for the Unity engine's Physics: colliders exist but no physics runs, so a ray hits nothing.
namespace UnityEngine
{
	public static partial class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			return false;
		}
	}
}
