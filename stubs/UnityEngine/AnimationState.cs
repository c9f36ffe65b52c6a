// Stand-in for the Unity engine's AnimationState: the time of one clip of an Animation.
namespace UnityEngine
{
	public partial class AnimationState : TrackedReference
	{
		public float normalizedTime { get; set; }
		public float length { get; internal set; }
	}
}
