// Stand-in for the Unity engine's Renderer (the vehicles' part): its material; reading `material` first makes the renderer its own copy of the shared one.
namespace UnityEngine
{
	public partial class Renderer
	{
		Material m_Material;
		bool m_OwnMaterial;

		public Material sharedMaterial
		{
			get { return m_Material; }
			set { m_Material = value; m_OwnMaterial = false; }
		}

		public Material material
		{
			get
			{
				if (!m_OwnMaterial && m_Material != null)
				{
					m_Material = new Material(m_Material);
					m_OwnMaterial = true;
				}
				return m_Material;
			}
			set { m_Material = value; m_OwnMaterial = true; }
		}
	}
}
