// Stand-in for the Unity engine's UI.ILayoutElement: an element the layout system sizes; SLua/LuaDelegation.cs names it as a parameter type only.
namespace UnityEngine.UI
{
	public partial interface ILayoutElement
	{
	}
}
