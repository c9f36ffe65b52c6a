namespace Sylania.Game.Bridge
{
	/// <summary>The bridge for the collisions of its object; Lua knows only the type.</summary>
	public class CollisionDispatcher : UnityBridge
	{
	}
}
