// Stand-in for the Unity engine's Animator: its controller and the clips in it.
namespace UnityEngine
{
	public partial class Animator
	{
		public RuntimeAnimatorController runtimeAnimatorController { get; set; }
	}
}
