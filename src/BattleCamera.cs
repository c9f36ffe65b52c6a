/*
 * Eases a camera's zoom and position toward target values every LateUpdate. Awake records the
 * starting position, zoom and a viewing offset. The public methods only set targets: a zoom value,
 * a focus point, or the recorded defaults on Reset. Shake hands off to a ShakeCamera component.
 */
using UnityEngine;

public class BattleCamera : MonoBehaviour
{
    public Camera camera;
    public Animator animator;
    public float fovSmooth = 0.29f;
    private float fovSpeed = 1f;
    private float fovOrSizeTarget;
    private Transform lookAtTarget;
    public float moveSmooth = 0.28f;
    private Vector3 moveSpeed = Vector3.zero;
    private Vector3 camTargetPos = Vector3.zero;
    private Vector3 m_Offset;
    private Vector3 m_DefaultPosition;
    private float m_DefaultFov;
    public ShakeCamera shakeMono;
    private Transform m_Transform;

    void Awake()
    {
        m_Transform = transform;
        Vector3 forward = m_Transform.forward;
        Vector3 pos = m_Transform.position;
        // Scales forward so the offset's y equals the camera height. For example, height 10 and
        // forward.y -0.5 give forward*-20, which runs from the looked-at ground point back to the
        // camera.
        m_Offset = forward * (pos.y / forward.y);
        m_DefaultPosition = pos;
        Debug.Log("## Offset:" + m_Offset);
        Debug.Log("## default pos:" + m_DefaultPosition);
        if (camera.orthographic)
        {
            m_DefaultFov = camera.orthographicSize;
        }
        else
        {
            m_DefaultFov = camera.fieldOfView;
        }
        fovOrSizeTarget = m_DefaultFov;
    }

    void Start()
    {

    }

    void LateUpdate()
    {
        if (camera == null)
        {
            return;
        }
        if (camera.orthographic)
        {
            // Unscaled time keeps zooming while Time.timeScale is slowed or zero. The position
            // smoothing below uses scaled time.
            camera.orthographicSize = Mathf.SmoothDamp(camera.orthographicSize, fovOrSizeTarget, ref fovSpeed, fovSmooth, float.MaxValue, Time.unscaledDeltaTime);
        }
        else
        {
            camera.fieldOfView = Mathf.SmoothDamp(camera.fieldOfView, fovOrSizeTarget, ref fovSpeed, fovSmooth, float.MaxValue, Time.unscaledDeltaTime);
        }
        // The target only chooses which position to chase. camTargetPos is computed once in
        // CameraFocusTo, so the camera does not track later movement of the target.
        if (lookAtTarget)
        {
            m_Transform.position = Vector3.SmoothDamp(m_Transform.position, camTargetPos, ref moveSpeed, moveSmooth);
        }
        else
        {
            m_Transform.position = Vector3.SmoothDamp(m_Transform.position, m_DefaultPosition, ref moveSpeed, moveSmooth);
        }

    }

    public void PlayAnimation(string strAnimName)
    {
        animator.enabled = true;
        animator.Play(strAnimName);
    }

    //播放相机动画（视场动画）
    public void PlayCameraFov(float targetFov)
    {
        fovOrSizeTarget = targetFov;
    }
    //开始震动
    public void Shake(float time, float extent)
    {
        if (shakeMono != null)
        {
            shakeMono.ShakeFor(time, extent);
        }
    }

    //相机焦点对着
    public void CameraFocusTo(Transform target, float fFactor)
    {
        lookAtTarget = target;
        // With fFactor 0 the camera stays put, and with 1 it lands at target plus offset. The 0.5
        // case stops halfway from the camera's position at call time.
        camTargetPos = Vector3.Lerp(m_Transform.position, lookAtTarget.position + m_Offset, fFactor);
    }

    //重置
    public void Reset()
    {
        lookAtTarget = null;
        fovOrSizeTarget = m_DefaultFov;
        camTargetPos = m_DefaultPosition;
    }
}
