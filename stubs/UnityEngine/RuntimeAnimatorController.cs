// Stand-in for the Unity engine's RuntimeAnimatorController: the clips an Animator's controller uses.
namespace UnityEngine
{
	public partial class RuntimeAnimatorController : Object
	{
		public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
	}
}
