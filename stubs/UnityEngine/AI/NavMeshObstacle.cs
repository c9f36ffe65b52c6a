// Stand-in for the Unity engine's NavMeshObstacle: an obstacle agents steer around while it is enabled; nothing is carved here.
namespace UnityEngine.AI
{
	public sealed partial class NavMeshObstacle : Behaviour
	{
	}
}
