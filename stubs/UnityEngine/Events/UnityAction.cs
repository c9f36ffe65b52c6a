// Stand-in for the Unity engine's Events.UnityAction: the callbacks a UnityEvent calls.
namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public delegate void UnityAction<T0>(T0 arg0);
}
