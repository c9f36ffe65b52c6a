using UnityEngine;

namespace Sylania.Game.Bridge
{
	/// <summary>A component the Lua side holds as a handle on its object; Lua knows only the type.</summary>
	public class BehaviourHandle : MonoBehaviour
	{
	}
}
