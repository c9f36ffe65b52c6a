// Stand-in for the Unity engine's Sprite: an asset object; nothing is drawn.
namespace UnityEngine
{
	public sealed partial class Sprite : Object
	{
	}
}
