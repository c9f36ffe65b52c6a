// Stand-in for the Unity engine's MeshFilter: holds the mesh that the renderer on its GameObject draws.
namespace UnityEngine
{
	public sealed partial class MeshFilter : Component
	{
		Mesh m_Mesh;

		public Mesh mesh
		{
			get { return m_Mesh; }
			set { m_Mesh = value; }
		}

		public Mesh sharedMesh
		{
			get { return m_Mesh; }
			set { m_Mesh = value; }
		}
	}
}
