using System;
using UnityEngine;

/// <summary>
/// Fog of war over a grid of square cells on the x/z plane, starting at this object's position.
/// Each frame, the cells within the view distance of the player are marked explored. The explored
/// cells are kept as bits, 32 to an int, which is the form SerializeFog hands out and
/// DeserializeFog takes back.
/// </summary>
public class FogOfWar : MonoBehaviour
{
    public int m_Width = 64;
    public int m_Height = 64;
    public float m_CellSize = 1.0f;

    private Transform m_Player = null;
    private float m_ViewDist = 0.0f;
    private int[] m_Explored = null;

    void Awake()
    {
        m_Explored = new int[(m_Width * m_Height + 31) / 32];
    }

    public void SetPlayer(Transform player, float viewDist)
    {
        m_Player = player;
        m_ViewDist = viewDist;
    }

    void Update()
    {
        if (!m_Player)
        {
            return;
        }

        Vector3 local = m_Player.position - transform.position;
        int minX = Mathf.Max(0, Mathf.FloorToInt((local.x - m_ViewDist) / m_CellSize));
        int maxX = Mathf.Min(m_Width - 1, Mathf.FloorToInt((local.x + m_ViewDist) / m_CellSize));
        int minZ = Mathf.Max(0, Mathf.FloorToInt((local.z - m_ViewDist) / m_CellSize));
        int maxZ = Mathf.Min(m_Height - 1, Mathf.FloorToInt((local.z + m_ViewDist) / m_CellSize));
        float viewDistSqr = m_ViewDist * m_ViewDist;
        for (int z = minZ; z <= maxZ; ++z)
        {
            for (int x = minX; x <= maxX; ++x)
            {
                // A cell is seen when its centre is within the view distance.
                float dx = (x + 0.5f) * m_CellSize - local.x;
                float dz = (z + 0.5f) * m_CellSize - local.z;
                if (dx * dx + dz * dz <= viewDistSqr)
                {
                    int cell = z * m_Width + x;
                    m_Explored[cell >> 5] |= 1 << (cell & 31);
                }
            }
        }
    }

    public int[] SerializeFog()
    {
        return (int[])m_Explored.Clone();
    }

    public void DeserializeFog(int[] fogData)
    {
        // Data of another length restores as much as fits; the remaining cells are unexplored.
        Array.Clear(m_Explored, 0, m_Explored.Length);
        Array.Copy(fogData, m_Explored, Math.Min(fogData.Length, m_Explored.Length));
    }

    public void Clear()
    {
        // Every cell is fogged again; the player keeps revealing from the next frame on.
        Array.Clear(m_Explored, 0, m_Explored.Length);
    }
}
