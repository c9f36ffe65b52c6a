// Stand-in for the Unity engine's AnimationClip: a named clip and its length in seconds.
namespace UnityEngine
{
	public partial class AnimationClip : Object
	{
		public float length { get; set; }
	}
}
