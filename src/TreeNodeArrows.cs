/*
 * Draws arrow geometry as a UI graphic built from a list of NodeData entries. AddNodeData appends
 * an enabled node. Excute and ClearArrow call SetVerticesDirty, so Unity later calls
 * OnPopulateMesh. OnPopulateMesh rebuilds the shared index, vertex and uv buffers from every
 * enabled node that has vertexes and hands them to the VertexHelper. Each vertex is shifted by its
 * node's offsetCenterFinal and takes the graphic's color. Cull only toggles canvasRenderer.cull.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(CanvasRenderer))]
public class TreeNodeArrows : MaskableGraphic
{
    List<stArrow> arrows;

    public void SetArrows(List<stArrow> arrow)
    {
        arrows = arrow;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct NodeData
    {
        /// <summary>
        /// Used in parallel with uv: vertex n takes uv[n].
        /// </summary>
        public Vector2[] vertexes;
        /// <summary>
        /// Added to every vertex of this node when the mesh is rebuilt.
        /// </summary>
        public Vector2 offsetCenterFinal;

        public Vector2[] uv;
        public Color color;

        public int index;
        public bool enable;
        public int horizontalQuadCount;
        public int HalfQuadCount;

        public int lineIndex;//行数
        public int halfLength;//中间点
    }

    /// <summary>
    /// The index, vertex and uv buffers are reused across rebuilds and cleared at the start of each
    /// OnPopulateMesh call.
    /// </summary>
    List<int> m_indices = new List<int>();

    List<Vector2> m_vertexes = new List<Vector2>();
    List<Vector2> m_uv = new List<Vector2>();

    /// <summary>
    /// When no value is held, Cull depends only on validRect.
    /// </summary>
    Rect? m_CanvasBounds;

    /// <summary>
    /// The order of the nodes sets the order in which their vertices are appended.
    /// </summary>
    List<NodeData> nodes = new List<NodeData>();

    bool refresh = false;

    protected override void OnPopulateMesh(VertexHelper vh)
    {

        vh.Clear();
        // This buffer is cleared before the try block, so a failed rebuild leaves it empty or
        // partly filled.
        m_vertexes.Clear();

        // Any exception, such as a node whose uv array is shorter than its vertexes, is logged with
        // its details and leaves an empty mesh, since vh was cleared first.
        try
        {
            m_indices.Clear();
            m_uv.Clear();

            foreach (var node in nodes)
            {
                // Skips disabled nodes and nodes without vertexes. Such a node adds no indices and
                // no vertices.
                if ((node.enable) && (node.vertexes != null))
                {
                    // Indices are added before the vertices, and are computed from this node's
                    // vertex count and its quad counts only.
                    AddQuad(node);

                    int i = 0;
                    foreach(var v in node.vertexes)
                    {
                        var newPos = new Vector2(v.x + node.offsetCenterFinal.x, v.y + node.offsetCenterFinal.y);
                        m_vertexes.Add(newPos);
                        // Reads uv by the same position as the vertex. A shorter uv array throws
                        // here.
                        m_uv.Add(node.uv[i]);

                        i += 1;
                    }
                }
            }

            // GetVertices pairs m_vertexes and m_uv by position, so the two lists must stay the
            // same length.
            vh.AddUIVertexStream(GetVertices(), m_indices);
        }
        catch(Exception e)
        {
            Debug.Log("error:TreeNodeArrows.OnPopulateMesh " + e);
        }
    }

    List<UIVertex> GetVertices()
    {
        var verts = new List<UIVertex>(m_vertexes.Count);
        for (int i = 0; i < m_vertexes.Count; i++)
        {
            var vert = UIVertex.simpleVert;
            vert.position = m_vertexes[i];
            vert.uv0 = m_uv[i];
            // Every vertex takes the Graphic's own color. The node's color field is not read here.
            vert.color = color;
            verts.Add(vert);
        }
        return verts;
    }

    public void AddNodeData(Vector2[] vertexes,Vector2[] uv, Vector2 offsetCenterFinal, 
        Color color,int horizontalQuadCount = 1, int HalfQuadCount = 1)
    {
        NodeData node = new NodeData();
        node.color = color;
        node.vertexes = vertexes;

        node.uv = uv;

        node.HalfQuadCount = HalfQuadCount;
        node.horizontalQuadCount = horizontalQuadCount;
        node.offsetCenterFinal = offsetCenterFinal;
        node.enable = true;

        nodes.Add(node);
        refresh = true;
    }

    public void Excute()
    {
        // Only schedules the rebuild. The mesh changes at the next canvas update, not during this
        // call.
        SetVerticesDirty();
    }

    protected void AddQuad(NodeData node)
    {
        var curLength = node.vertexes.Length;

        var horizontalCount = node.horizontalQuadCount;
        var halfQuadCount = node.HalfQuadCount;
        for (var f = 0; f < horizontalCount; f++)
        {

            // Example with both counts at 1: halfLength is 3, unitLength is 8 and k0Base is 7.
            // i0Base then grows by 8 for each value of f.
            var halfLength = halfQuadCount * 2 + 1;
            var unitLength = halfLength * 2 + 2;

            var i0Base = unitLength * f;
            var j0Base = curLength + halfLength * f;
            var k0Base = halfLength * 2 + 1;

            // Each step appends six indices. The first three come from j0Base+halfQuadCount-i-1
            // and the last three from j0Base+halfQuadCount+i+1, all shifted by i0Base-k0Base.
            for (var i = 0; i < halfQuadCount; i++)
            {
                var i0 = j0Base + halfQuadCount - i - 1;
                var i1 = j0Base + halfQuadCount - i - 1;
                var i2 = j0Base + halfQuadCount - i - 1;
                var i3 = j0Base + halfQuadCount + i + 1;
                var i4 = j0Base + halfQuadCount + i + 1;
                var i5 = j0Base + halfQuadCount + i + 1;
                m_indices.Add(i0Base + i0 - k0Base);
                m_indices.Add(i0Base + i1 - k0Base);
                m_indices.Add(i0Base + i2 - k0Base);
                m_indices.Add(i0Base + i3 - k0Base);
                m_indices.Add(i0Base + i4 - k0Base);
                m_indices.Add(i0Base + i5 - k0Base);
            }
        }

    }

    /// <summary>
    /// The nodes and the working buffers are cleared, and the mesh is rebuilt empty.
    /// </summary>
    public void ClearArrow()
    {
        m_indices.Clear();
        m_vertexes.Clear();
        nodes.Clear();
        // m_uv is not cleared here, but OnPopulateMesh clears it before rebuilding.
        SetVerticesDirty();
    }

    public void Cull(Rect clipRect, bool validRect)
    {
        // Culled when validRect is false, or when canvas bounds are stored and clipRect does not
        // overlap them.
        var cull = !validRect || (m_CanvasBounds.HasValue && !clipRect.Overlaps(m_CanvasBounds.Value));
        canvasRenderer.cull = cull;
    }
}
