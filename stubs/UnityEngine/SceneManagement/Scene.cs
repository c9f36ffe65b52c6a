// Stand-in for the Unity engine's SceneManagement.Scene: the one scene everything lives in.
namespace UnityEngine.SceneManagement
{
	public partial struct Scene
	{
	}
}
