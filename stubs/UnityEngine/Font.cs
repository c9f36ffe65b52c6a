// Stand-in for the Unity engine's Font: a font asset; nothing is drawn.
namespace UnityEngine
{
	public partial class Font : Object
	{
	}
}
