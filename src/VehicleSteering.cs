using UnityEngine;
using UnityEngine.AI;
using SLua;

/// <summary>
/// Steering of a vehicle that follows a "dog": a separate object whose NavMeshAgent finds the way
/// to the destination. Each frame the owner turns toward the dog at its turn speed and drives
/// toward it while the dog lies ahead; the owner's position and yaw go in and out by ref.
/// </summary>
[CustomLuaClass]
public class VehicleSteering
{
    // The dog; it may be destroyed from outside.
    public GameObject gameObject;
    public Transform m_Dog;
    public NavMeshAgent m_DogAgent;

    // The owner drives only while forward · (direction to the dog) is above this; below it, it
    // turns on the spot first.
    public float FORWARD_DOT_THRESHOLD = 0;
    // With the dog distance limited, the dog waits while it is farther than this from the owner.
    public float m_fMaxDogDist = 5;
    public float ARRIVE_EPSILON = 0.1f;
    public bool m_Paused;
    // Degrees per second turned in the last steering step, signed.
    public float SteeringAngular;

    private Transform m_Owner;
    private bool m_bLimitDogDist;
    private float m_fMaxSpeed;
    private float m_fAcceleration;
    private float m_fTurnSpeed;
    private float m_fSpeed;
    private bool m_bRotateOnTheSpot;
    private float m_fTargetYaw;

    public VehicleSteering(Transform owner, GameObject pathFinderPrefab, float fMaxSpeed, float fAcceleration, float fTurnSpeed, bool bLimitDogDist)
    {
        m_Owner = owner;
        m_bLimitDogDist = bLimitDogDist;
        gameObject = pathFinderPrefab != null ? Object.Instantiate(pathFinderPrefab) : new GameObject(owner.name + "_Dog");
        m_Dog = gameObject.transform;
        m_Dog.position = owner.position;
        m_DogAgent = gameObject.GetComponent<NavMeshAgent>();
        if (m_DogAgent == null)
            m_DogAgent = gameObject.AddComponent<NavMeshAgent>();
        SetMoveParam(fMaxSpeed, fAcceleration, fTurnSpeed, 1);
    }

    // fSteeringScale is taken for the callers' sake; nothing here is scaled by it.
    public void SetMoveParam(float fSpeed, float fAcceleration, float fTurnSpeed, float fSteeringScale)
    {
        m_fMaxSpeed = fSpeed;
        m_fAcceleration = fAcceleration;
        m_fTurnSpeed = fTurnSpeed;
        m_DogAgent.speed = fSpeed;
        m_DogAgent.acceleration = fAcceleration;
        m_DogAgent.angularSpeed = fTurnSpeed;
    }

    public void SetAvoidancePriority(int iPriority)
    {
        m_DogAgent.avoidancePriority = iPriority;
    }

    public void SetDestination(Vector3 pos)
    {
        m_bRotateOnTheSpot = false;
        m_DogAgent.SetDestination(pos);
    }

    public void SetPosition(Vector3 pos)
    {
        m_Dog.position = pos;
    }

    // Turns the owner on the spot to the yaw given; the dog waits on the owner meanwhile.
    public void RotateOnTheSpot(float fYaw)
    {
        m_fTargetYaw = fYaw;
        m_bRotateOnTheSpot = true;
        m_DogAgent.ResetPath();
        m_Dog.position = m_Owner.position;
    }

    // Pauses: the dog drops its path and the owner brakes.
    public void StopMove()
    {
        m_Paused = true;
        m_DogAgent.ResetPath();
    }

    public void ResumeMove()
    {
        m_Paused = false;
    }

    public void Disable()
    {
        m_DogAgent.enabled = false;
    }

    // Brakes at the acceleration while going on along the yaw, and finishes a turn on the spot.
    public void SteeringStop(float dt, ref Vector3 pos, ref float yaw)
    {
        _Brake(dt, ref pos, ref yaw);
    }

    // Rush and knock-back: the owner moves with the dog's velocity, so it keeps its distance to
    // the dog and its rotation.
    public void Rush(float dt, ref Vector3 pos, ref Quaternion rot)
    {
        Vector3 vel = m_DogAgent.velocity;
        vel.y = 0;
        pos += vel * dt;
        SteeringAngular = 0;
    }

    // Returns true when the position or yaw changed.
    public bool Steering(float dt, ref Vector3 pos, ref float yaw)
    {
        if (m_Paused)
            return _Brake(dt, ref pos, ref yaw);

        Vector3 toDog = m_Dog.position - pos;
        toDog.y = 0;
        float fDist = toDog.magnitude;
        if (m_bLimitDogDist)
            m_DogAgent.isStopped = fDist > m_fMaxDogDist;

        if (m_bRotateOnTheSpot)
        {
            m_fSpeed = 0;
            yaw = _Turn(yaw, m_fTargetYaw, dt);
            return true;
        }

        if (fDist <= ARRIVE_EPSILON)
        {
            m_fSpeed = 0;
            SteeringAngular = 0;
            // The owner is on the dog and the dog at its destination: the move is over.
            if (m_DogAgent.remainingDistance <= ARRIVE_EPSILON)
                StopMove();
            return false;
        }

        yaw = _Turn(yaw, Mathf.Atan2(toDog.x, toDog.z) * Mathf.Rad2Deg, dt);
        Vector3 forward = Quaternion.AngleAxis(yaw, Vector3.up) * Vector3.forward;
        // The speed is held to what lets the owner's turn meet the dog: the arc through the dog
        // has radius dist / (2 sin angle), so it does not circle round a dog to its side.
        float fDot = Vector3.Dot(forward, toDog / fDist);
        float fSin = Mathf.Sqrt(Mathf.Max(0, 1 - fDot * fDot));
        float fSpeed = fDot > FORWARD_DOT_THRESHOLD ? m_fMaxSpeed : 0;
        if (fSin > 0.001f)
            fSpeed = Mathf.Min(fSpeed, m_fTurnSpeed * Mathf.Deg2Rad * fDist / (2 * fSin));
        m_fSpeed = Mathf.MoveTowards(m_fSpeed, fSpeed, m_fAcceleration * dt);
        pos += forward * Mathf.Min(m_fSpeed * dt, fDist);
        return true;
    }

    private bool _Brake(float dt, ref Vector3 pos, ref float yaw)
    {
        bool bMoved = m_fSpeed > 0 || m_bRotateOnTheSpot;
        m_fSpeed = Mathf.MoveTowards(m_fSpeed, 0, m_fAcceleration * dt);
        pos += Quaternion.AngleAxis(yaw, Vector3.up) * Vector3.forward * m_fSpeed * dt;
        SteeringAngular = 0;
        if (m_bRotateOnTheSpot)
            yaw = _Turn(yaw, m_fTargetYaw, dt);
        return bMoved;
    }

    // Turns yaw toward fTargetYaw the short way by at most the turn speed; a turn on the spot
    // ends when it gets there.
    private float _Turn(float yaw, float fTargetYaw, float dt)
    {
        float fDelta = Mathf.DeltaAngle(yaw, fTargetYaw);
        float fMaxTurn = m_fTurnSpeed * dt;
        float fTurn = Mathf.Clamp(fDelta, -fMaxTurn, fMaxTurn);
        if (fTurn == fDelta)
            m_bRotateOnTheSpot = false;
        SteeringAngular = fTurn / dt;
        return yaw + fTurn;
    }
}
