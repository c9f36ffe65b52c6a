// Stand-in for the Unity engine's TrailRenderer: keeps its trail time; no trail points are recorded, since nothing is drawn.
namespace UnityEngine
{
	public sealed partial class TrailRenderer : Renderer
	{
		/// <summary>How long a trail point lives, in seconds.</summary>
		public float time { get; set; } = 5f;

		/// <summary>Drops the trail's points.</summary>
		public void Clear()
		{
		}
	}
}
