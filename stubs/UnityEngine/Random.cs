// Stand-in for the Unity engine's Random: a seeded pseudo-random source.
namespace UnityEngine
{
	public sealed partial class Random
	{
		static System.Random s_Random = new System.Random();

		/// <summary>A float in [0, 1], both ends included.</summary>
		public static float value
		{
			get { return (float)(s_Random.Next(0, 16777217) / 16777216.0); }
		}

		/// <summary>A float in [min, max], both ends included.</summary>
		public static float Range(float min, float max)
		{
			return min + (max - min) * value;
		}
	}
}
