// Stand-in for the Unity engine's Keyframe: one key of an AnimationCurve (time and value; its slopes are flat).
namespace UnityEngine
{
	public partial struct Keyframe
	{
		public Keyframe(float time, float value)
		{
			this.time = time;
			this.value = value;
		}

		public float time { get; set; }

		public float value { get; set; }
	}
}
