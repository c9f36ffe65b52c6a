// Stand-in for the Unity engine's Screen: the size of the game view (1920x1080).
namespace UnityEngine
{
	public sealed partial class Screen
	{
		public static int width { get; } = 1920;
		public static int height { get; } = 1080;
	}
}
