using UnityEngine;

namespace HexMap
{
    /// <summary>
    /// The water surface of one chunk, drawn over the cells under water at their water surface
    /// height. Black water gets black vertices, other water white ones.
    /// </summary>
    [RequireComponent(typeof(MeshFilter), typeof(MeshRenderer))]
    public class HexWater : HexMeshBase
    {
        void Awake()
        {
            mesh = new Mesh();
            mesh.name = "Hex Water";
            GetComponent<MeshFilter>().mesh = mesh;
        }

        /// <summary>
        /// The wedge of the cell's inner hex in one direction.
        /// </summary>
        public void Triangulate(HexDirection direction, HexCell cell, Vector3 center)
        {
            center.y = cell.WaterSurfaceY;
            Vector3 c1 = center + HexMetrics.GetFirstSolidCorner(direction);
            Vector3 c2 = center + HexMetrics.GetSecondSolidCorner(direction);
            AddTriangle(center, c1, c2);
            Color color = WaterColor(cell);
            AddTriangleColor(color, color, color);
        }

        /// <summary>
        /// The strip from the cell's edge v1-v2 to a neighbour under water, and the corner where
        /// it meets the next neighbour. Strips are drawn only towards NE, E and SE and corners
        /// only after NE and E, so each is drawn once, by one of the cells it joins.
        /// </summary>
        public void TriangulateConnection(HexDirection direction, HexCell cell, Vector3 v1, Vector3 v2)
        {
            HexCell neighbor = cell.GetNeighbor(direction);
            if (direction > HexDirection.SE || neighbor == null || !neighbor.IsUnderWater)
            {
                return;
            }

            v1.y = v2.y = cell.WaterSurfaceY;
            Vector3 bridge = HexMetrics.GetBridge(direction);
            Vector3 v3 = v1 + bridge;
            Vector3 v4 = v2 + bridge;
            v3.y = v4.y = neighbor.WaterSurfaceY;
            AddQuad(v1, v2, v3, v4);
            AddQuadColor(WaterColor(cell), WaterColor(cell), WaterColor(neighbor), WaterColor(neighbor));

            HexCell nextNeighbor = cell.GetNeighbor(direction.Next());
            if (direction <= HexDirection.E && nextNeighbor != null && nextNeighbor.IsUnderWater)
            {
                Vector3 v5 = v2 + HexMetrics.GetBridge(direction.Next());
                v5.y = nextNeighbor.WaterSurfaceY;
                AddTriangle(v2, v4, v5);
                AddTriangleColor(WaterColor(cell), WaterColor(neighbor), WaterColor(nextNeighbor));
            }
        }

        public void Destroy()
        {
            DestroyImmediate(gameObject);
        }

        static Color WaterColor(HexCell cell)
        {
            return cell.IsBlackWater ? Color.black : Color.white;
        }
    }
}
