using UnityEngine;

namespace Sylania
{
	/// <summary>
	/// Base of the components that bridge the engine's messages to the game (CollisionDispatcher); the
	/// Lua side knows only the type.
	/// </summary>
	public class UnityBridge : MonoBehaviour
	{
	}
}
