// Stand-in for the Unity engine's SceneManagement.SceneManager: the one scene is the active one.
namespace UnityEngine.SceneManagement
{
	public partial class SceneManager
	{
		public static Scene GetActiveScene()
		{
			return new Scene();
		}
	}
}
