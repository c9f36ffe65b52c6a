// Stand-in for the Unity engine's Collider: the base of the physics shapes; no physics runs here.
namespace UnityEngine
{
	public partial class Collider : Component
	{
	}
}
