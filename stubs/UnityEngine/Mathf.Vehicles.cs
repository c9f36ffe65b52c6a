// Stand-in for the Unity engine's Mathf (the vehicles' part): stepping a value and the shortest angle between two angles.
namespace UnityEngine
{
	public partial struct Mathf
	{
		public static float MoveTowards(float current, float target, float maxDelta)
		{
			if (Abs(target - current) <= maxDelta)
				return target;
			return current + Sign(target - current) * maxDelta;
		}

		public static float DeltaAngle(float current, float target)
		{
			float delta = Repeat(target - current, 360f);
			if (delta > 180f)
				delta -= 360f;
			return delta;
		}
	}
}
