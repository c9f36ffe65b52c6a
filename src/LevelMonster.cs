using System;
using UnityEngine;
using UnityEngine.AI;
using Sylania;

/// <summary>
/// A monster standing on a level map. Init places it and hands it two script callbacks: the first
/// runs when a tank of another team comes into the monster's trigger (m_Met counts these
/// meetings), the second when that tank leaves it again. DisableObstacle lets tanks drive through
/// the spot, e.g. once the monster is beaten.
/// </summary>
public class LevelMonster : MonoBehaviour
{
    public int m_Met = 0;
    public int m_Team = 0;
    public int m_ID = 0;

    private Action m_OnMeet = null;
    private Action m_OnLeave = null;

    public void Init(int iID, int iTeam, int iMet, Vector3 pos, Action onMeet, Action onLeave)
    {
        m_ID = iID;
        m_Team = iTeam;
        m_Met = iMet;
        transform.position = pos;
        m_OnMeet = onMeet;
        m_OnLeave = onLeave;
    }

    public void DisableObstacle()
    {
        NavMeshObstacle obstacle = GetComponentInChildren<NavMeshObstacle>();
        if (obstacle != null)
        {
            obstacle.enabled = false;
        }
    }

    public Transform FindChild(string strName)
    {
        return FindInTransform(transform, strName);
    }

    /// <summary>
    /// Depth-first search by name among the descendants of parent; null when none has the name.
    /// </summary>
    public Transform FindInTransform(Transform parent, string strName)
    {
        foreach (Transform child in parent)
        {
            Transform found = child.FindTransform(strName);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }

    void OnTriggerEnter(Collider other)
    {
        Tank tank = other.GetComponent<Tank>();
        if (tank != null && tank.m_Team != m_Team)
        {
            ++m_Met;
            if (m_OnMeet != null)
            {
                m_OnMeet();
            }
        }
    }

    void OnTriggerExit(Collider other)
    {
        Tank tank = other.GetComponent<Tank>();
        if (tank != null && tank.m_Team != m_Team && m_OnLeave != null)
        {
            m_OnLeave();
        }
    }
}
