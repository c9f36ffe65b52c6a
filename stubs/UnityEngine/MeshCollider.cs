// Stand-in for the Unity engine's MeshCollider: keeps the mesh it collides with.
namespace UnityEngine
{
	public partial class MeshCollider : Collider
	{
		public Mesh sharedMesh { get; set; }
	}
}
