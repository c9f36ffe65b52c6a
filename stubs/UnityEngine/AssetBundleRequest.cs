// Stand-in for the Unity engine's AssetBundleRequest: the asset of an asynchronous load from a bundle.
namespace UnityEngine
{
	public partial class AssetBundleRequest : AsyncOperation
	{
		internal Object m_Asset;

		public Object asset
		{
			get { return m_Asset; }
		}
	}
}
