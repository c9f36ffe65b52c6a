// Stand-in for the Unity engine's AssetBundleCreateRequest: the bundle of an asynchronous load.
namespace UnityEngine
{
	public partial class AssetBundleCreateRequest : AsyncOperation
	{
		internal AssetBundle m_AssetBundle;

		public AssetBundle assetBundle
		{
			get { return m_AssetBundle; }
		}
	}
}
