// Stand-in for the Unity engine's UI.VertexHelper: the vertices and triangle indices a Graphic builds; kept, not drawn.
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public partial class VertexHelper
	{
		readonly List<UIVertex> m_Vertices = new List<UIVertex>();
		readonly List<int> m_Indices = new List<int>();

		public int currentVertCount
		{
			get { return m_Vertices.Count; }
		}

		public void Clear()
		{
			m_Vertices.Clear();
			m_Indices.Clear();
		}

		public void PopulateUIVertex(ref UIVertex vertex, int i)
		{
			vertex = m_Vertices[i];
		}

		public void AddVert(Vector3 position, Color32 color, Vector2 uv0)
		{
			UIVertex vert = UIVertex.simpleVert;
			vert.position = position;
			vert.color = color;
			vert.uv0 = uv0;
			m_Vertices.Add(vert);
		}

		public void AddTriangle(int idx0, int idx1, int idx2)
		{
			m_Indices.Add(idx0);
			m_Indices.Add(idx1);
			m_Indices.Add(idx2);
		}

		// Vertices and indices are appended as given (the indices are not shifted).
		public void AddUIVertexStream(List<UIVertex> verts, List<int> indices)
		{
			if (verts != null)
				m_Vertices.AddRange(verts);
			if (indices != null)
				m_Indices.AddRange(indices);
		}

		// One vertex per index: the triangles written out.
		public void GetUIVertexStream(List<UIVertex> stream)
		{
			stream.Clear();
			foreach (int index in m_Indices)
				stream.Add(m_Vertices[index]);
		}
	}
}
