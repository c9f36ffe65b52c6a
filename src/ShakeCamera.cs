using UnityEngine;

/// <summary>
/// Shakes its own transform around the local position it had when the shake began. BattleCamera
/// calls ShakeFor(time, extent); the shake runs on unscaled time, like the camera's zoom.
/// </summary>
public class ShakeCamera : MonoBehaviour
{
    // Seconds of shaking left.
    public float seconds = 0.0f;
    // Largest offset from the rest position, in local units.
    public float quake = 0.0f;

    private Vector3 m_RestPosition;
    private bool m_bShaking = false;

    public void ShakeFor(float seconds, float quake)
    {
        // A shake that starts while another runs keeps the first rest position.
        if (!m_bShaking)
        {
            m_RestPosition = transform.localPosition;
        }
        this.seconds = seconds;
        this.quake = quake;
        m_bShaking = true;
    }

    void LateUpdate()
    {
        if (!m_bShaking)
        {
            return;
        }

        seconds -= Time.unscaledDeltaTime;
        if (seconds <= 0.0f)
        {
            seconds = 0.0f;
            m_bShaking = false;
            transform.localPosition = m_RestPosition;
            return;
        }

        transform.localPosition = m_RestPosition + Random.insideUnitSphere * quake;
    }
}
