// Stand-in for the Unity engine's Renderer (the levels' part): sharedMaterials, which here holds the one shared material.
namespace UnityEngine
{
	public partial class Renderer
	{
		public Material[] sharedMaterials
		{
			get { return m_Material == null ? new Material[0] : new[] { m_Material }; }
		}
	}
}
