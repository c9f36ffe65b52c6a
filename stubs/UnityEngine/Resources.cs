// Stand-in for the Unity engine's Resources: nothing is loaded from Resources here, so nothing is unloaded.
namespace UnityEngine
{
	public sealed partial class Resources
	{
		public static AsyncOperation UnloadUnusedAssets()
		{
			var operation = new AsyncOperation();
			operation.SetDone();
			return operation;
		}
	}
}
