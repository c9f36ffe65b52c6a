using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Projected shadows for a set of casters. The shadow camera on this object draws the casters with
/// shadowReplaceShader from the main light's direction, and the projector throws that picture onto
/// the ground. Each frame both are fitted around the casters' bounds, widened by boundsOffset.
/// </summary>
public class ShadowProjector : MonoBehaviour
{
    public float boundsOffset = 1.0f;
    public Shader shadowReplaceShader;
    public Light _mainLight;
    public BattleCamera battleCam;

    private List<Transform> m_Casters = new List<Transform>();
    private Projector m_Projector;
    private Camera m_ShadowCamera;

    void Awake()
    {
        m_Projector = GetComponent<Projector>();
        m_ShadowCamera = GetComponent<Camera>();
    }

    void Start()
    {
        if (m_ShadowCamera != null && shadowReplaceShader != null)
        {
            m_ShadowCamera.SetReplacementShader(shadowReplaceShader, "");
        }
    }

    public void AddCaster(Transform caster)
    {
        if (caster != null && !m_Casters.Contains(caster))
        {
            m_Casters.Add(caster);
        }
    }

    public void RemoveCaster(Transform caster)
    {
        m_Casters.Remove(caster);
    }

    void LateUpdate()
    {
        // Destroyed casters drop out on their own.
        m_Casters.RemoveAll(caster => caster == null);
        if (m_Casters.Count == 0)
        {
            return;
        }

        Bounds bounds = new Bounds(m_Casters[0].position, Vector3.zero);
        for (int i = 1; i < m_Casters.Count; ++i)
        {
            bounds.Encapsulate(m_Casters[i].position);
        }
        bounds.Expand(boundsOffset * 2.0f);

        // The view looks along the light, from outside the bounds, and covers all of them.
        Quaternion rotation = _mainLight != null ? _mainLight.transform.rotation : transform.rotation;
        float radius = bounds.extents.magnitude;
        transform.rotation = rotation;
        transform.position = bounds.center - rotation * Vector3.forward * radius;

        if (m_Projector != null)
        {
            m_Projector.orthographic = true;
            m_Projector.orthographicSize = radius;
            m_Projector.nearClipPlane = 0.0f;
            m_Projector.farClipPlane = radius * 2.0f;
        }
        if (m_ShadowCamera != null)
        {
            m_ShadowCamera.orthographic = true;
            m_ShadowCamera.orthographicSize = radius;
            m_ShadowCamera.nearClipPlane = 0.0f;
            m_ShadowCamera.farClipPlane = radius * 2.0f;
        }
    }
}
