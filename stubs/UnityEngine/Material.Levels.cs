// Stand-in for the Unity engine's Material: HasProperty.
namespace UnityEngine
{
	public partial class Material
	{
		/// <summary>Only "_Color", the colour every material here has; no other property is kept.</summary>
		public bool HasProperty(string name)
		{
			return name == "_Color";
		}
	}
}
