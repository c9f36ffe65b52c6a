// Stand-in for the Unity engine's Rigidbody: a component that joints link to; nothing is simulated.
namespace UnityEngine
{
	public partial class Rigidbody : Component
	{
	}
}
