// Stand-in for the Unity engine's AssetBundle (prefabs): a prefab is scene content, so the one the host gave for the asset (Host.prefabs) stands in, else a blank GameObject named after it.
namespace UnityEngine
{
	public partial class AssetBundle
	{
		static GameObject s_Prefabs;

		static GameObject Prefab(string name)
		{
			GameObject prefab;
			return Host.prefabs.TryGetValue(name, out prefab) ? prefab : BlankPrefab(name);
		}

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
