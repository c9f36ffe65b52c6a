using System;
using UnityEngine;

/// <summary>
/// A trigger volume that tells the script which tank came into view; the script decides what the
/// tank's team means.
/// </summary>
public class ViewTrigger : MonoBehaviour
{
    private Action<Tank> m_ViewCallback = null;

    public void RegisterViewCallback(Action<Tank> callback)
    {
        m_ViewCallback = callback;
    }

    void OnTriggerEnter(Collider other)
    {
        Tank tank = other.GetComponent<Tank>();
        if (tank != null && m_ViewCallback != null)
        {
            m_ViewCallback(tank);
        }
    }
}
