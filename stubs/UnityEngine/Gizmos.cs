// Stand-in for the Unity engine's Gizmos: keeps the colour set; nothing is drawn.
namespace UnityEngine
{
	public sealed partial class Gizmos
	{
		public static Color color { get; set; } = Color.white;

		public static void DrawLine(Vector3 from, Vector3 to)
		{
		}

		public static void DrawWireSphere(Vector3 center, float radius)
		{
		}
	}
}
