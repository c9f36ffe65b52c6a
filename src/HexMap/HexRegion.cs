using UnityEngine;

namespace HexMap
{
    /// <summary>
    /// A flat overlay over a set of cells, one full hex per cell; its colour is its material's.
    /// </summary>
    [RequireComponent(typeof(MeshFilter), typeof(MeshRenderer))]
    public class HexRegion : HexMeshBase
    {
        void Awake()
        {
            mesh = new Mesh();
            mesh.name = "Hex Region";
            GetComponent<MeshFilter>().mesh = mesh;
        }

        public void Triangulate(Vector3 center)
        {
            for (HexDirection d = HexDirection.NE; d <= HexDirection.NW; d++)
            {
                AddTriangle(center, center + HexMetrics.GetFirstCorner(d), center + HexMetrics.GetSecondCorner(d), false, false, false);
            }
        }
    }
}
