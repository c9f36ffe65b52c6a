using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A node of a level's path graph. Neighbour links go both ways: SetNeighbor and ClearNeighbor
/// change the list of the other point too.
/// </summary>
public class PathPoint : MonoBehaviour
{
    /// <summary>
    /// What stands at the point: nothing, the block named by m_BlockPointID, the entity named by
    /// m_EntityID, or a kind the scripts name in m_CustomType.
    /// </summary>
    public enum EType
    {
        NORMAL = 0,
        BLOCK,
        ENTITY,
        CUSTOM,
    }

    public int m_ID;
    public EType m_Type = EType.NORMAL;
    public string m_CustomType;
    public int m_BlockPointID;
    public int m_EntityID;
    public List<PathPoint> m_Neighbors = new List<PathPoint>();
    public Transform m_Transform;
    // Set once the player has passed this point.
    public bool m_PassBy;

    public Vector3 position
    {
        get { return m_Transform.position; }
        set { m_Transform.position = value; }
    }

    void Awake()
    {
        m_Transform = transform;
    }

    public void SetNeighbor(PathPoint point)
    {
        if (point == null || point == this)
        {
            return;
        }
        if (!m_Neighbors.Contains(point))
        {
            m_Neighbors.Add(point);
        }
        if (!point.m_Neighbors.Contains(this))
        {
            point.m_Neighbors.Add(this);
        }
    }

    public void ClearNeighbor()
    {
        foreach (PathPoint point in m_Neighbors)
        {
            if (point != null)
            {
                point.m_Neighbors.Remove(this);
            }
        }
        m_Neighbors.Clear();
    }

    public void ClearNeighbor(PathPoint point)
    {
        if (point == null)
        {
            return;
        }
        m_Neighbors.Remove(point);
        point.m_Neighbors.Remove(this);
    }

    public bool IsNeighbor(int iID)
    {
        foreach (PathPoint point in m_Neighbors)
        {
            if (point != null && point.m_ID == iID)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The line that draws the path at this point, if the point has one.
    /// </summary>
    public LineRenderer GetPathDrawer()
    {
        return GetComponentInChildren<LineRenderer>();
    }
}
