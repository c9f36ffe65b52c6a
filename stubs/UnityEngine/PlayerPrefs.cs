// Stand-in for the Unity engine's PlayerPrefs: nothing is stored, so no key is found.
namespace UnityEngine
{
	public partial class PlayerPrefs
	{
		public static bool HasKey(string key) { return false; }
	}
}
