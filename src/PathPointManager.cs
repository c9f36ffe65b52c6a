/*
 * Keeps a level's PathPoints, finds them by id or by nearest position, toggles their GameObjects,
 * and builds or removes neighbour links. Lookups scan the list in order and skip null entries.
 * Linking goes through PathPoint.SetNeighbor and ClearNeighbor, which change both ends of a link.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds a level's path points: looks them up by id or by position, shows and hides them, and links
/// the points that lie within m_FindNeighborDistance of each other.
/// </summary>
public class PathPointManager : MonoBehaviour
{
    public List<PathPoint> m_listPathPoints = new List<PathPoint>();
    public float m_FindNeighborDistance = 10.0f;

    public PathPoint FindPathPoint(int iID)
    {
        foreach (PathPoint point in m_listPathPoints)
        {
            // If ids repeat, the first match in list order wins; with no match the method returns
            // null.
            if (point != null && point.m_ID == iID)
            {
                return point;
            }
        }
        return null;
    }

    public PathPoint FindNearestPathPoint(Vector3 pos)
    {
        PathPoint nearest = null;
        float nearestDistSqr = float.MaxValue;
        foreach (PathPoint point in m_listPathPoints)
        {
            if (point == null)
            {
                continue;
            }
            // Squared distances rank points as real distances do, without a square root. The
            // strict < keeps the earlier point on a tie, and an empty list returns null.
            float distSqr = (point.position - pos).sqrMagnitude;
            if (distSqr < nearestDistSqr)
            {
                nearestDistSqr = distSqr;
                nearest = point;
            }
        }
        return nearest;
    }

    public void HideAllPoints()
    {
        foreach (PathPoint point in m_listPathPoints)
        {
            if (point != null)
            {
                point.gameObject.SetActive(false);
            }
        }
    }

    public void ShowPathPoint(int iID)
    {
        PathPoint point = FindPathPoint(iID);
        if (point != null)
        {
            point.gameObject.SetActive(true);
        }
    }

    public void SetPathPointPassby(int iID, bool bPassBy)
    {
        PathPoint point = FindPathPoint(iID);
        if (point != null)
        {
            point.m_PassBy = bPassBy;
        }
    }

    public void AutoNeighbor()
    {
        foreach (PathPoint point in m_listPathPoints)
        {
            // Each pair is visited from both sides, but SetNeighbor adds only missing links, so no
            // duplicates appear. Links already present are never removed here.
            AutoNeighbor(point);
        }
    }

    public void AutoNeighbor(PathPoint point)
    {
        if (point == null)
        {
            return;
        }
        // With a distance of 10 the limit is 100, so a point offset by (6, 0, 8) gives 36 + 64 =
        // 100 and is linked, because the bound is inclusive.
        float maxDistSqr = m_FindNeighborDistance * m_FindNeighborDistance;
        foreach (PathPoint other in m_listPathPoints)
        {
            if (other != null && other != point && (other.position - point.position).sqrMagnitude <= maxDistSqr)
            {
                point.SetNeighbor(other);
            }
        }
    }

    public void ClearNeighbor()
    {
        foreach (PathPoint point in m_listPathPoints)
        {
            if (point != null)
            {
                point.ClearNeighbor();
            }
        }
    }

    public void ClearNeighbor(PathPoint point)
    {
        if (point != null)
        {
            point.ClearNeighbor();
        }
    }
}
