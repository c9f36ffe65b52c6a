// Stand-in for the Unity engine's AssetBundle (prefabs): the art of a prefab is not here, so a blank GameObject named after it stands in.
namespace UnityEngine
{
	public partial class AssetBundle
	{
		static GameObject s_Prefabs;

		/// <summary>Kept under an inactive root, so the placeholder wakes only in its instances.</summary>
		static GameObject BlankPrefab(string name)
		{
			if (s_Prefabs == null)
			{
				s_Prefabs = new GameObject("AssetBundle prefabs");
				s_Prefabs.SetActive(false);
			}
			GameObject prefab = new GameObject(name);
			prefab.transform.SetParent(s_Prefabs.transform, false);
			return prefab;
		}
	}
}
