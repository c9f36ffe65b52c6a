// Stand-in for the Unity engine's Screen: the size of the game view (1920x1080 unless SetResolution changes it).
namespace UnityEngine
{
	public sealed partial class Screen
	{
		public static int width { get; private set; } = 1920;
		public static int height { get; private set; } = 1080;
		public static bool fullScreen { get; set; }

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
		}
	}
}
