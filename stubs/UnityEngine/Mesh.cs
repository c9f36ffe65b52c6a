// Stand-in for the Unity engine's Mesh: keeps vertices, colours and triangles (copied in, as the engine does), and computes bounds and normals from them.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed partial class Mesh : Object
	{
		Vector3[] m_Vertices = new Vector3[0];
		Vector3[] m_Normals = new Vector3[0];
		Color[] m_Colors = new Color[0];
		int[] m_Triangles = new int[0];
		Bounds m_Bounds;

		public Mesh()
		{
		}

		public int vertexCount
		{
			get { return m_Vertices.Length; }
		}

		public Vector3[] normals
		{
			get { return (Vector3[])m_Normals.Clone(); }
		}

		public Color[] colors
		{
			get { return (Color[])m_Colors.Clone(); }
		}

		public Bounds bounds
		{
			get { return m_Bounds; }
		}

		public void Clear()
		{
			m_Vertices = new Vector3[0];
			m_Normals = new Vector3[0];
			m_Colors = new Color[0];
			m_Triangles = new int[0];
			m_Bounds = new Bounds();
		}

		public void SetVertices(List<Vector3> inVertices)
		{
			m_Vertices = inVertices.ToArray();
			m_Normals = new Vector3[0];
		}

		public void SetColors(List<Color> inColors)
		{
			m_Colors = inColors.ToArray();
		}

		/// <summary>Every index must name a vertex; the bounds then enclose the vertices.</summary>
		public void SetTriangles(List<int> triangles, int submesh)
		{
			foreach (int index in triangles)
			{
				if (index < 0 || index >= m_Vertices.Length)
					throw new UnityException("Mesh.SetTriangles: triangle index " + index + " is out of the " + m_Vertices.Length + " vertices.");
			}
			m_Triangles = triangles.ToArray();
			RecalculateBounds();
		}

		public void RecalculateBounds()
		{
			if (m_Vertices.Length == 0)
			{
				m_Bounds = new Bounds();
				return;
			}
			Bounds b = new Bounds(m_Vertices[0], Vector3.zero);
			for (int i = 1; i < m_Vertices.Length; i++)
				b.Encapsulate(m_Vertices[i]);
			m_Bounds = b;
		}

		/// <summary>Each vertex gets the normalised sum of the normals of the triangles that use it.</summary>
		public void RecalculateNormals()
		{
			Vector3[] normals = new Vector3[m_Vertices.Length];
			for (int i = 0; i + 2 < m_Triangles.Length; i += 3)
			{
				int a = m_Triangles[i], b = m_Triangles[i + 1], c = m_Triangles[i + 2];
				Vector3 face = Vector3.Cross(m_Vertices[b] - m_Vertices[a], m_Vertices[c] - m_Vertices[a]);
				normals[a] += face;
				normals[b] += face;
				normals[c] += face;
			}
			for (int i = 0; i < normals.Length; i++)
				normals[i] = normals[i].normalized;
			m_Normals = normals;
		}
	}
}
