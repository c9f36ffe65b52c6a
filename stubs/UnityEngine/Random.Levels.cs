// Stand-in for the Unity engine's Random: insideUnitSphere.
namespace UnityEngine
{
	public sealed partial class Random
	{
		/// <summary>A random point inside the sphere of radius 1.</summary>
		public static Vector3 insideUnitSphere
		{
			get
			{
				while (true)
				{
					Vector3 point = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
					if (point.sqrMagnitude <= 1f)
						return point;
				}
			}
		}
	}
}
