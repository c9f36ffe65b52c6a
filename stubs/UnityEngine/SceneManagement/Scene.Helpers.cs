// Stand-in for the Unity engine's SceneManagement.Scene: the objects at the top of the one scene.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public partial struct Scene
	{
		public GameObject[] GetRootGameObjects()
		{
			var roots = new List<GameObject>();
			foreach (GameObject go in Host.s_GameObjects)
			{
				if (go && go.transform.parent == null)
					roots.Add(go);
			}
			return roots.ToArray();
		}
	}
}
