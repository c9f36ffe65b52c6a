// Stand-in for the Unity engine's AnimationCurve: a curve of keyframes (the code only passes it around).
namespace UnityEngine
{
	public partial class AnimationCurve
	{
	}
}
