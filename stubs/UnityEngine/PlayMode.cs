// Stand-in for the Unity engine's PlayMode: how Animation.Play treats the animations already playing.
namespace UnityEngine
{
	public enum PlayMode
	{
		StopSameLayer = 0,
		StopAll = 4
	}
}
