// Stand-in for the Unity engine's Projector: keeps its projection settings; nothing is projected.
namespace UnityEngine
{
	public sealed partial class Projector : Behaviour
	{
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 10f;
		public float nearClipPlane { get; set; } = 0.1f;
		public float farClipPlane { get; set; } = 100f;
	}
}
