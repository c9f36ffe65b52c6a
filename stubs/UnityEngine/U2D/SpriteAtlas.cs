// Stand-in for the Unity engine's U2D.SpriteAtlas: a texture atlas of sprites; SLua/LuaDelegation.cs names it as a parameter type only.
namespace UnityEngine.U2D
{
	public partial class SpriteAtlas : Object
	{
	}
}
