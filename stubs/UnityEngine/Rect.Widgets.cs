// Stand-in for the Unity engine's Rect: a rect made from its edges.
namespace UnityEngine
{
	public partial struct Rect
	{
		public static Rect MinMaxRect(float xmin, float ymin, float xmax, float ymax)
		{
			return new Rect(xmin, ymin, xmax - xmin, ymax - ymin);
		}
	}
}
