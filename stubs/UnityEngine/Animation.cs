// Stand-in for the Unity engine's (legacy) Animation: told which clip to crossfade to; nothing animates.
namespace UnityEngine
{
	public partial class Animation : Behaviour
	{
		public void CrossFade(string animation)
		{
		}
	}
}
