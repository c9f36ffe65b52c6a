// Stand-in for the Unity engine's CharacterJoint: keeps the body it is connected to; nothing is simulated.
namespace UnityEngine
{
	public partial class CharacterJoint : Component
	{
		public Rigidbody connectedBody { get; set; }
	}
}
