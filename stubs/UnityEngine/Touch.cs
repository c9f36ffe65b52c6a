// Stand-in for the Unity engine's Touch: one finger on the screen.
namespace UnityEngine
{
	public partial struct Touch
	{
		public Vector2 position { get; set; }
	}
}
