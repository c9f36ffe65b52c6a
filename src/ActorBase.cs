using System.Collections.Generic;
using UnityEngine;
using SLua;
using Sylania;

/// <summary>
/// Base of the scene actors (Tank, WorldMapActor): the team, movement parameters, the yaw, the
/// animations that can be played in unscaled time and the effects simulated in unscaled time.
/// The movement commands are virtual; an actor that does not move keeps the base versions.
/// </summary>
[CustomLuaClass]
public class ActorBase : MonoBehaviour
{
    #region Properties

    // An effect that keeps simulating in unscaled time until its life runs out.
    public class UnscaledVFX
    {
        public ParticleSystem[] arrPS;
        public float fLife;
    }

    public Animation m_Animation;
    public float m_MaxSpeed;
    public float m_Acceleration;
    public float m_TurnSpeed;
    public float m_AttackRange;
    public Transform m_TargetActor;

    [HideInInspector]
    public Transform m_Transform;
    [HideInInspector]
    public int m_Team;

    // Set together with m_strAnimName, the named state of every animation in m_Animations is
    // sampled in unscaled time.
    [HideInInspector]
    public bool m_bUnscaledTimeAnim;
    [HideInInspector]
    public string m_strAnimName;
    [HideInInspector]
    public Dictionary<Transform, UnscaledVFX> m_dictUnscaledVFX = new Dictionary<Transform, UnscaledVFX>();

    protected bool m_bDead;
    protected Vector3 m_Destination;
    protected float m_fYaw;
    protected float m_fUnscaledTime;
    protected List<Animation> m_Animations = new List<Animation>();
    #endregion

    #region Functions

    protected void AddAnimationComp(Animation anim)
    {
        if (anim != null && !m_Animations.Contains(anim))
            m_Animations.Add(anim);
    }

    // Brings a yaw into [-180, 180).
    protected float _StandardYaw(float fYaw)
    {
        fYaw %= 360;
        if (fYaw >= 180)
            fYaw -= 360;
        else if (fYaw < -180)
            fYaw += 360;
        return fYaw;
    }

    /// <summary>
    /// Depth-first search by name, this transform included; null when nothing matches.
    /// </summary>
    public Transform FindChild(string strName)
    {
        return this.FindTransform(strName);
    }

    public virtual void Init(int iTeam, int iID, int iGroup, bool bLimitDogDist)
    {
        m_Team = iTeam;
        m_bDead = false;
    }

    public virtual void SetMoveParam(float fSpeed, float fAcceleration, float fTurnSpeed, float fSteeringScale)
    {
        m_MaxSpeed = fSpeed;
        m_Acceleration = fAcceleration;
        m_TurnSpeed = fTurnSpeed;
    }

    public virtual void SetAvoidancePriority(int iPriority)
    {
    }

    public virtual void SetDestination(Vector3 pos)
    {
        m_Destination = pos;
    }

    public virtual void RotateOnTheSpot(float fYaw)
    {
    }

    public virtual void FacingTargetOnTheSpot(Vector3 target)
    {
    }

    public virtual void StopMove()
    {
    }

    public virtual void ResumeMove()
    {
    }

    public virtual void Dead()
    {
        m_bDead = true;
    }

    public virtual void SetRotation(Quaternion r)
    {
        transform.rotation = r;
    }
    #endregion
}
