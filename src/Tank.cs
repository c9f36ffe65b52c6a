/*
 * Moves an actor by having a steering object created in Init, reachable as m_Dog, follow
 * navigation targets while the tank's transform is pulled after it every frame. Update picks one
 * mode per frame, checked in order: root motion, braking after StopMove, rush or hit-back, then
 * normal steering. It keeps the tank on y = 0 and rebuilds its rotation from m_fYaw. Joystick
 * events and calls such as SetDestination, StopMove, BeginRush and BeginHitBack only set targets
 * and flags that choose among these modes. Init must run before any movement call that needs
 * m_Steering. Update also steps animations and particle effects on unscaled time.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.AI;
using SLua;

[CustomLuaClass]
public class Tank : ActorBase
{
    #region Properties

    /// <summary>
    /// Set by Init and handed to the steering object; in Update, arrival is checked only when this
    /// or m_IsInputBreak is true.
    /// </summary>
    public bool m_bLimitDogDist;
    public Vector3 m_Offset;
    public GameObject m_PathFinderPrefab;
    public GameObject m_Dog;
    /// <summary>
    /// Copied from m_Steering.SteeringAngular at the end of each Update that has a steering object.
    /// </summary>
    public float m_fSteeringAngular;
    // 最近检测
    [HideInInspector]
    public bool m_bDetectedThisFrame;
    /// <summary>
    /// While true, all three joystick handlers ignore input; Update also runs the arrival check
    /// while it is set.
    /// </summary>
    [HideInInspector]
    public bool m_IsInputBreak;

    /// <summary>
    /// Kept so StopHitBack can restore the scale after BeginHitBack overwrites the steering
    /// parameters.
    /// </summary>
    private float m_fSteeringScale;

    private Rigidbody m_RigidBody;
    private VehicleSteering m_Steering;
    private bool m_bRush;
    private bool m_bHitBack;
    /// <summary>
    /// Set by StopMove and cleared by SetDestination, ResumeMove and syncPos; while set, and not
    /// hit back, Update brakes through SteeringStop.
    /// </summary>
    private bool m_bStop;
    private bool m_bRootMotion;
    private Transform m_RootBone;
    /// <summary>
    /// Measured in LateUpdate as the root bone's local movement, then turned into world space and
    /// applied in the next Update.
    /// </summary>
    private Vector3 m_RootMotionDelta;
    private Vector3 m_InitRootPosition;
    private Quaternion m_InitRootRotation;
    private Vector3 m_LastRootPos;
    /// <summary>
    /// Seconds left, counted down in Update; root motion stops when it reaches zero or below.
    /// </summary>
    private float m_RootMotionLife;
    private Vector3 m_RushDir;
    private Vector3 m_RushDest;
    private float m_fRushCheckElapsed;
    private bool m_bDrawPath;
    private NavPathDrawer m_pathDrawer;
    public bool m_bIsMoving;
    /// <summary>
    /// Counts frames since the tank last started from rest; the arrival check waits until it passes
    /// 30.
    /// </summary>
    private int m_iMovingFrames;

    /// <summary>
    /// Set when no "JoyStick" object was found, so the registration is still pending.
    /// </summary>
    private bool m_bToRegisterJoystick;
    private bool m_bJoystickRegistered;
    private bool m_bIsJoystickTouching;
    private JoyStick m_JoyStick;
    /// <summary>
    /// Velocity state that SmoothDamp carries from one RawPull call to the next.
    /// </summary>
    private Vector3 m_DampVel = Vector3.zero;
    #endregion

    #region Functions

    [ExecuteInEditMode]
    private void Awake()
    {
        AddAnimationComp(m_Animation);
    }

    // Use this for initialization
    private void Start()
    {
    }

    private void OnEnable()
    {
        // The transform and rigidbody are cached on the first enable only.
        if(m_Transform == null)
        {
            m_RigidBody = GetComponent<Rigidbody>();
            m_Transform = this.transform;
        }

        // reactived the vehicle obstacle
        if (m_Steering != null)
        {
            // A destroyed steering object compares equal to null here, so the reference is dropped
            // and later checks skip it.
            if(m_Steering.gameObject != null)
                m_Steering.gameObject.SetActive(true);
            else
                m_Steering = null;
        }
    }

    private void OnDisable()
    {
        // Clears the flag so RegisterJoystickMove can subscribe again after re-enable; it takes
        // the earlier handlers off before adding them.
        m_bJoystickRegistered = false;
        // dis-actived the vehicle obstacle when tank unspawn
        if (m_Steering  != null)
        {
            if (m_Steering.gameObject != null)
                m_Steering.gameObject.SetActive(false);
            else
                m_Steering = null;
        }
    }

    private void OnDestroy()
    {
        if(m_Steering != null && m_Steering.gameObject != null)
        {
            // Removes the steering object's GameObject now, then unsubscribes so joystick events
            // no longer reach this destroyed component.
            DestroyImmediate(m_Steering.gameObject);
        }

        m_Steering = null;
        m_Dog = null;

        if (m_JoyStick != null)
        {
            m_JoyStick.OnJoyStickTouchBegin -= OnJoystickTouchBegin;
            m_JoyStick.OnJoyStickTouchMove -= OnJoystickTouchMove;
            m_JoyStick.OnJoyStickTouchEnd -= OnJoystickTouchEnd;
        }
    }

    public override void Init(int iTeam, int iID, int iGroup, bool bLimitDogDist)
    {
        // The base gets false as its last argument; the real limit flag is kept on this class and
        // passed to the new steering object.
        base.Init(iTeam, iID, iGroup, false);
        m_bLimitDogDist = bLimitDogDist;

        // A repeated Init replaces the earlier steering object instead of leaving it behind.
        if(m_Steering != null && m_Steering.gameObject != null)
        {
            DestroyImmediate(m_Steering.gameObject);
            m_Steering = null;
        }
        m_Steering = new VehicleSteering(m_Transform, m_PathFinderPrefab, m_MaxSpeed, m_Acceleration, m_TurnSpeed, m_bLimitDogDist);

        m_Dog = m_Steering.gameObject;
    }

    // 手柄输入移动
    public void RegisterJoystickMove()
    {
        // 防止重复注册
        if (m_bJoystickRegistered)
            return;
        // 预先设置为touching
        m_bIsJoystickTouching = true;
        // The joystick is found by object name; if it is missing, only the pending flag is set and
        // the call can be repeated later.
        GameObject obj = GameObject.Find("JoyStick");
        if(obj != null)
        {
            JoyStick js = obj.GetComponent<JoyStick>();
            // Handlers added before a disable are taken off first, so each is called once.
            js.OnJoyStickTouchBegin -= OnJoystickTouchBegin;
            js.OnJoyStickTouchMove -= OnJoystickTouchMove;
            js.OnJoyStickTouchEnd -= OnJoystickTouchEnd;
            js.OnJoyStickTouchBegin += OnJoystickTouchBegin;
            js.OnJoyStickTouchMove += OnJoystickTouchMove;
            js.OnJoyStickTouchEnd += OnJoystickTouchEnd;
            m_bJoystickRegistered = true;
            m_bToRegisterJoystick = false;
            m_JoyStick = js;
        }
        else
        {
            m_bToRegisterJoystick = true;
        }
    }

    private void OnJoystickTouchBegin(Vector2 vec)
    {
        if (m_IsInputBreak || m_Transform == null)
            return;

        m_bIsJoystickTouching = true;
        // The threshold is raised to 0.6 while a touch is held and set back to 0 when the touch
        // ends.
        m_Steering.FORWARD_DOT_THRESHOLD = 0.6f;
    }

    private void OnJoystickTouchMove(Vector2 vec)
    {
        if (m_IsInputBreak || m_Transform == null)
            return;

        m_bIsJoystickTouching = true;

        // 把y分量当z用
        Vector3 dir = new Vector3(vec.x, 0, vec.y);

        // Normalizing makes the target distance ignore how far the stick is pushed: (0.3, 0.4)
        // becomes (0.6, 0, 0.8), and with m_fMaxDogDist 10 the target lies 11 units away. A zero
        // stick gives a zero vector, so the target equals the current position.
        dir.Normalize();

        SetDestination(m_Transform.position + dir * m_Steering.m_fMaxDogDist * 1.1f);
    }

    private void OnJoystickTouchEnd()
    {
        if (m_IsInputBreak || m_Transform == null)
            return;

        // Only a touch that is still active stops the tank, so an extra end event does nothing.
        if (m_bIsJoystickTouching)
        {
            m_Steering.StopMove();
            m_Steering.FORWARD_DOT_THRESHOLD = 0;
            m_bIsJoystickTouching = false;
        }
    }

    // 控制技能中移动速度变化，并还原
    public override void SetMoveParam(float fSpeed, float fAcceleration, float fTurnSpeed, float fSteeringScale)
    {
        // The values are stored as well as forwarded so StopHitBack can restore them.
        m_MaxSpeed = fSpeed;
        m_Acceleration = fAcceleration;
        m_TurnSpeed = fTurnSpeed;
        m_fSteeringScale = fSteeringScale;
        if (m_Steering != null)
            m_Steering.SetMoveParam(fSpeed, fAcceleration, fTurnSpeed, fSteeringScale);
    }

    public void SetDrawPath(bool bDraw)
    {
        m_bDrawPath = bDraw;
        if (m_bDrawPath)
        {
            // The drawer component is added only once and reused when drawing is switched on
            // again.
            if(m_pathDrawer == null)
            {
                m_pathDrawer = gameObject.AddComponent<NavPathDrawer>();
            }
            RefreshPath();
        }
    }

    private bool RefreshPath()
    {
        return false;
    }

    // set the priority of dog's obstacle avoidance
    public override void SetAvoidancePriority(int iPriority)
    {
        if (m_Steering != null)
        {
            // Out-of-range priorities are clamped, for example 150 becomes 100.
            iPriority = Mathf.Clamp(iPriority, 0, 100);
            m_Steering.SetAvoidancePriority(iPriority);
        }
    }

    // set the quality of dog's obstacle avodiance
    public void SetAvoidanceQuality(int iQuality)
    {
        if (m_Steering != null)
        {
            // 0 to 4 covers the five ObstacleAvoidanceType values, from none to high quality.
            iQuality = Mathf.Clamp(iQuality, 0, 4);
            m_Steering.m_DogAgent.obstacleAvoidanceType = (ObstacleAvoidanceType)iQuality;
        }
    }

    #region Steering
    // Set the destination of the tank and start to move (stop branking)
    public override void SetDestination(Vector3 pos)
    {
        if (m_bDead || m_Steering == null)
            return;

        // 如果目标点和坦克位置重合，就导致坦克normalize时出现坐标/0的现象，坦克停住
        // 如果dog和坦克位置都设置为目标为止的话，不会出现那种现象
        // 普通移动时，可能是引擎轰鸣时撞墙的效果
        if (pos == m_Transform.position)
        {
            m_Steering.SetDestination(pos);
            return;
        }

        m_Destination = pos;

        m_bStop = false;

        // 由静止到第一次转向k帧计为0
        if (!m_bIsMoving)
        {
            m_iMovingFrames = 0;
        }

        m_bIsMoving = true;

        m_Steering.ResumeMove();

        m_Steering.SetDestination(pos);
    }

    // 原地旋转指定角度
    public override void RotateOnTheSpot(float fYaw)
    {
        if (m_bDead || m_Steering == null)
            return;

        fYaw = _StandardYaw(fYaw);

        m_Steering.RotateOnTheSpot(fYaw);
    }

    // 原地转向目标方向
    public override void FacingTargetOnTheSpot(Vector3 target)
    {
        if (m_bDead || m_Steering == null)
            return;

        // The absolute heading toward the target comes from LookRotation about world up;
        // ToAngleAxis gives a positive angle, so a downward axis flips its sign to give a signed
        // yaw.
        Quaternion rot = Quaternion.LookRotation(target - m_Transform.position, Vector3.up);

        float angleDegree;
        Vector3 axis;
        rot.ToAngleAxis(out angleDegree, out axis);
        if (axis.y < 0)
            angleDegree = -angleDegree;

        RotateOnTheSpot(angleDegree);
    }

    public override void StopMove()
    {
        if (m_bDead)
            return;
        m_bStop = true;

        if (m_Steering  != null)
        {
            m_Steering.StopMove();
            // The steering object is snapped back onto the tank so it no longer leads the tank
            // away.
            m_Steering.gameObject.transform.position = m_Transform.position;
        }
    }

    public override void ResumeMove()
    {
        if (m_bDead)
            return;

        m_bStop = false;
        // The last stored destination is issued again, which also clears the stop flag there.
        SetDestination(m_Destination);
    }
    #endregion

    public override void Dead()
    {
        // Only the first call disables steering; later calls change nothing.
        if(!m_bDead)
        {
            if (m_Steering != null)
            {
                m_Steering.Disable();
            }
            m_bDead = true;
        }        
    }

    #region DrawGizmos
    private void OnDrawGizmos()
    {
        if (m_TargetActor)
        {
            if (m_Team == 0)
            {
                Gizmos.color = Color.green;
            }
            else
            {
                Gizmos.color = Color.red;
            }

            if (m_TargetActor)
            {
                Gizmos.DrawLine(m_Transform.position, m_TargetActor.position);
            }
        }
        // The attack range sphere is drawn in whatever color was last set.
        if (m_AttackRange > 0)
            Gizmos.DrawWireSphere(m_Transform.position, m_AttackRange);
    }
    #endregion

    #region buff

    public void BeginRush(Vector3 dir, int iAvoidancePriority)
    {
        m_bRush = true;

        m_fRushCheckElapsed = 0;
        m_Steering.SetPosition(m_Transform.position);
        // ResumeMove re-issues the old destination; it is replaced right below by the rush target.
        ResumeMove();
        m_RushDir = dir;
        // The target lies m_MaxSpeed × 1.1 ahead, so speed 5 gives 5.5 units, and Update keeps
        // moving it forward during the rush.
        Vector3 rushDest = m_Transform.position + m_RushDir * m_MaxSpeed * 1.1f;
        SetDestination(rushDest);
        m_RushDest = rushDest;
        m_RushDest.y += 1;
    }

    public void StopRush()
    {
        m_bRush = false;
        // A destination equal to the current position goes through SetDestination's early branch,
        // which only updates the steering object.
        SetDestination(m_Transform.position);
        Vector3 axis;
        // m_fYaw is read back from the transform, because normal steering rebuilds the rotation
        // from it.
        m_Transform.rotation.ToAngleAxis(out m_fYaw, out axis);
        if (axis.y < 0) m_fYaw = -m_fYaw;
    }

    public void BeginHitBack(float fSpeed, float fTime, Vector3 dir)
    {
        // 如果hit的时候已经死亡了，就不处理了
        if (m_bDead)
            return;

        m_bHitBack = true;
        // Acceleration of 20 × speed reaches full speed in 1/20 of the time unit; the target is
        // speed × time along dir, so speed 8 for 0.5 gives 4 units.
        m_Steering.SetMoveParam(fSpeed, 20 * fSpeed, 720, 1);
        m_Steering.SetDestination(m_Transform.position + dir * fSpeed * fTime);
    }

    public void StopHitBack()
    {
        m_bHitBack = false;
        // Restores the parameters saved by the last SetMoveParam call.
        SetMoveParam(m_MaxSpeed, m_Acceleration, m_TurnSpeed, m_fSteeringScale);
    }
    #endregion

    public float BeginRootMotion(string strAnim, string strMotionBone)
    {
        return 0;
    }

    public void StopRootMotion()
    {
        if (!m_bRootMotion)
            return;

        m_bRootMotion = false;
        // The agent is put on the tank's current position before it is enabled again, and the root
        // bone goes back to its saved local pose.
        m_Steering.m_DogAgent.transform.position = m_Transform.position;
        m_Steering.m_DogAgent.enabled = true;
        m_RootBone.localRotation = m_InitRootRotation;
        m_RootBone.localPosition = m_InitRootPosition;

        m_Animation.Play("idle", PlayMode.StopSameLayer);
    }

    // 设置旋转，避免重设yaw后坦克回转
    public override void SetRotation(Quaternion r)
    {
        // m_fYaw is updated too; otherwise the next steering step would rebuild the old heading
        // and turn the tank back.
        m_Transform.rotation = r;
        float angleDegree;
        Vector3 axis;
        r.ToAngleAxis(out angleDegree, out axis);
        if (axis.y < 0)
            angleDegree = -angleDegree;
        m_fYaw = angleDegree;
    }

    public void Update()
    {
        UpdateUnscaledAnim();

        // Unscaled animations and effects keep running after death; only the movement below stops.
        if (m_bDead) return;

        if (m_Steering != null)
        {
            if (m_bRootMotion)
            {
                // The delta measured in LateUpdate is in local space and is rotated by the tank's
                // facing before it is added.
                m_RootMotionDelta = m_Transform.rotation * m_RootMotionDelta;
                m_Transform.position += m_RootMotionDelta;

                m_RootMotionLife -= Time.deltaTime;
                if (m_RootMotionLife <= 0)
                {
                    StopRootMotion();
                }
            }
            else if (m_bStop && !m_bHitBack)
            {
                Vector3 pos = m_Transform.position;
                m_Steering.SteeringStop(Time.deltaTime, ref pos, ref m_fYaw);
                pos.y = 0;
                m_Transform.position = pos;
                m_fYaw = _StandardYaw(m_fYaw);
                m_Transform.rotation = Quaternion.AngleAxis(m_fYaw, Vector3.up);
            }
            // if bHitBack and bRush is true, just maintain the distance from tank to dog
            else if (m_bRush || m_bHitBack)
            {
                Vector3 pos = m_Transform.position;
                Quaternion rot = m_Transform.rotation;
                m_Steering.Rush(Time.deltaTime, ref pos, ref rot);
                pos.y = 0;
                m_Transform.position = pos;
                if (m_bRush)
                {
                    m_fRushCheckElapsed += Time.deltaTime;
                    // During a rush the target is moved ahead again whenever more than 0.01
                    // seconds have passed, so the tank never reaches it.
                    if (m_fRushCheckElapsed > 1 / 100f)
                    {                        
                        m_RushDest = m_Transform.position + m_RushDir * m_MaxSpeed * 1.1f;
                        m_Steering.SetDestination(m_RushDest);
                        m_fRushCheckElapsed = 0;
                    }  
                }
            }
            else if (Time.deltaTime > 0)
            {
                Vector3 pos = m_Transform.position;
                // The transform is written only on frames where Steering returns true.
                if (m_Steering.Steering(Time.deltaTime, ref pos, ref m_fYaw))
                {
                    pos.y = 0;
                    m_Transform.position = pos;
                    m_fYaw = _StandardYaw(m_fYaw);
                    m_Transform.rotation = Quaternion.AngleAxis(m_fYaw, Vector3.up);
                }
            }

            m_fSteeringAngular = m_Steering.SteeringAngular;

            // 仅当游戏中移动时，要不断计算dog是否在目标点附近
            if(m_bIsMoving && m_iMovingFrames > 30 && m_Steering.m_DogAgent.isActiveAndEnabled)
            {
                // 与暂停不一样时，马上停止
                if (m_Steering.m_Paused)
                {
                    m_bIsMoving = false;
                }
                // 仅在移动距离超过设定距离的时候，检测是否已经到达目标位置                
                else if(m_bLimitDogDist || m_IsInputBreak)
                {
                    // Moving ends once the agent's remaining path is no longer than
                    // ARRIVE_EPSILON.
                    m_bIsMoving = m_Steering.m_DogAgent.remainingDistance > m_Steering.ARRIVE_EPSILON;
                    if (!m_bIsMoving) Debug.Log("Stoped!");
                }

            }
            
            // 避免激活Dog时，检测到移动标记
            if (m_bIsMoving)
            {
                m_iMovingFrames++;
            }
            else
                m_iMovingFrames = 0;
        }
    }

    public void RawPull()
    {
        if (m_Steering == null)
            return;

        {
            Vector3 raw = m_Steering.m_Dog.transform.position;
            raw.y = 0;
            // Eases the tank toward the steering object's ground position with a smoothing time of
            // 0.5.
            m_Transform.position = Vector3.SmoothDamp(m_Transform.position, raw, ref m_DampVel, 0.5F);
        }
    }

    public void LateUpdate()
    {
        // The flag holds only for the frame in which it was set.
        if (m_bDetectedThisFrame)
            m_bDetectedThisFrame = false;

        if (m_bRootMotion)
        {
            Vector3 pos = m_RootBone.localPosition;
            // The delta is taken after animation has moved the bone. The bone's x and z are then
            // zeroed, so the horizontal motion moves the transform and not the mesh, and vertical
            // motion is dropped.
            m_RootMotionDelta = m_RootBone.transform.localPosition - m_LastRootPos;
            m_LastRootPos = pos;
            pos.x = 0;
            pos.z = 0;
            m_RootMotionDelta.y = 0;
            m_RootBone.localPosition = pos;
        }
    }

    public void syncPos(Vector3 pos)
    {
        if(m_Steering != null && m_Steering.m_DogAgent != null)
        {
            m_Steering.ResumeMove();
            m_bStop = false;
            // The agent is switched off while its transform is moved, then on again, so it starts
            // from the new position.
            m_Steering.m_DogAgent.enabled = false;
            m_Steering.m_DogAgent.transform.position = pos;
            m_Steering.m_DogAgent.enabled = true;
        }
    }

    public void UpdateUnscaledAnim()
    {
        if (m_bUnscaledTimeAnim)
        {
            // Uses unscaled time, so these animations advance even at time scale zero; 0.75
            // seconds into a 1.5-second clip samples its midpoint.
            m_fUnscaledTime += Time.unscaledDeltaTime;
            foreach (var anim in m_Animations)
            {
                var animState = anim[m_strAnimName];
                if (animState)
                {
                    animState.normalizedTime = m_fUnscaledTime / animState.length;
                    anim.Sample();
                }
            }
        }

        if(m_dictUnscaledVFX.Count > 0)
        {
            // Only one expired effect is removed per call, since the dictionary cannot change
            // during the loop; others expire on later frames.
            Transform drop = null;
            foreach(var item in m_dictUnscaledVFX)
            {
                foreach (ParticleSystem ps in item.Value.arrPS)
                    ps.Simulate(Time.unscaledDeltaTime, false, false);
                item.Value.fLife -= Time.unscaledDeltaTime;
                if(item.Value.fLife < 0)
                {
                    drop = item.Key;
                }
            }
            if(drop)
            {
                m_dictUnscaledVFX.Remove(drop);
                // The effect is detached before it is destroyed.
                drop.SetParent(null);
                DestroyImmediate(drop.gameObject);
            }
        }
    }

    #endregion
}
