using System.Collections.Generic;
using UnityEngine;

namespace HexMap
{
    /// <summary>
    /// Shared mesh building for the terrain, water and region meshes. Prepare takes pooled lists,
    /// the Add calls fill them (on a worker thread too, since they touch no Unity object), and
    /// Apply, on the main thread, moves them into the mesh and gives the lists back.
    /// </summary>
    public abstract class HexMeshBase : MonoBehaviour
    {
        /// <summary>
        /// Created by each subclass in its Awake.
        /// </summary>
        protected Mesh mesh;
        protected List<Vector3> vertices;
        protected List<int> triangles;
        protected List<Color> colors;

        MeshRenderer cachedMeshRenderer;

        protected MeshRenderer meshRenderer
        {
            get
            {
                if (cachedMeshRenderer == null)
                {
                    cachedMeshRenderer = GetComponent<MeshRenderer>();
                }
                return cachedMeshRenderer;
            }
        }

        public virtual void Prepare()
        {
            vertices = ListPool<Vector3>.Get(100);
            triangles = ListPool<int>.Get(100);
            colors = ListPool<Color>.Get(100);
        }

        public virtual void FinishTriangulate()
        {
        }

        public void Apply()
        {
            mesh.Clear();
            mesh.SetVertices(vertices);
            ListPool<Vector3>.Destroy(vertices);
            mesh.SetColors(colors);
            ListPool<Color>.Destroy(colors);
            mesh.SetTriangles(triangles, 0);
            ListPool<int>.Destroy(triangles);
            vertices = null;
            colors = null;
            triangles = null;
        }

        /// <summary>
        /// The flags say which corners get the noise offset; points that are already perturbed
        /// pass false.
        /// </summary>
        public void AddTriangle(Vector3 v1, Vector3 v2, Vector3 v3, bool perturb1 = true, bool perturb2 = true, bool perturb3 = true)
        {
            int vertexIndex = vertices.Count;
            vertices.Add(perturb1 ? HexMetrics.Perturb(v1) : v1);
            vertices.Add(perturb2 ? HexMetrics.Perturb(v2) : v2);
            vertices.Add(perturb3 ? HexMetrics.Perturb(v3) : v3);
            triangles.Add(vertexIndex);
            triangles.Add(vertexIndex + 1);
            triangles.Add(vertexIndex + 2);
        }

        public void AddTriangleColor(Color c1, Color c2, Color c3)
        {
            colors.Add(c1);
            colors.Add(c2);
            colors.Add(c3);
        }

        /// <summary>
        /// v1 and v2 are the near edge, v3 and v4 the far one. Each flag says whether that vertex,
        /// in order, gets the noise offset.
        /// </summary>
        public void AddQuad(Vector3 v1, Vector3 v2, Vector3 v3, Vector3 v4, bool perturb1 = true, bool perturb2 = true, bool perturb3 = true, bool perturb4 = true)
        {
            int vertexIndex = vertices.Count;
            vertices.Add(perturb1 ? HexMetrics.Perturb(v1) : v1);
            vertices.Add(perturb2 ? HexMetrics.Perturb(v2) : v2);
            vertices.Add(perturb3 ? HexMetrics.Perturb(v3) : v3);
            vertices.Add(perturb4 ? HexMetrics.Perturb(v4) : v4);
            triangles.Add(vertexIndex);
            triangles.Add(vertexIndex + 2);
            triangles.Add(vertexIndex + 1);
            triangles.Add(vertexIndex + 1);
            triangles.Add(vertexIndex + 2);
            triangles.Add(vertexIndex + 3);
        }

        public void AddQuadColor(Color color)
        {
            colors.Add(color);
            colors.Add(color);
            colors.Add(color);
            colors.Add(color);
        }

        public void AddQuadColor(Color c1, Color c2, Color c3, Color c4)
        {
            colors.Add(c1);
            colors.Add(c2);
            colors.Add(c3);
            colors.Add(c4);
        }
    }
}
