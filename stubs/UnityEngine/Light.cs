// Stand-in for the Unity engine's Light: a light source in the scene; its direction is its transform's forward.
namespace UnityEngine
{
	public sealed partial class Light : Behaviour
	{
	}
}
