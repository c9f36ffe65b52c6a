// Stand-in for the Unity engine's Canvas: the root of a UI hierarchy; nothing is drawn.
namespace UnityEngine
{
	public sealed partial class Canvas : Behaviour
	{
	}
}
