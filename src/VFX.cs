using UnityEngine;

/// <summary>
/// An effect that is used again (pooled). Reset wipes its trails, so that an effect shown at a new
/// place does not draw a streak from where it was last, and gives them back their trail time.
/// </summary>
public class VFX : MonoBehaviour
{
    public TrailRenderer[] m_Trails;
    public float m_TrailTime = 0.5f;

    public void Reset()
    {
        if (m_Trails == null)
        {
            return;
        }
        foreach (TrailRenderer trail in m_Trails)
        {
            if (trail != null)
            {
                trail.Clear();
                trail.time = m_TrailTime;
            }
        }
    }
}
