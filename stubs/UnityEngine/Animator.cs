// Stand-in for the Unity engine's Animator: told which state to play on a layer; nothing animates.
namespace UnityEngine
{
	public partial class Animator : Behaviour
	{
		public void Play(string stateName)
		{
		}

		public void Play(string stateName, int layer)
		{
		}
	}
}
