using System.Collections.Generic;
using UnityEngine;
using SLua;

[CustomLuaClass]
public class TrailerBody : MonoBehaviour
{
    #region Properties
    public Animation m_Animation;
    public CharacterJoint m_Joint;

    private Transform m_Transform;
    // bodyTag的连接点
    private Transform m_Connecter;
    // link to tank
    private Tank m_Head;

    // For find child
    private Dictionary<string, Transform> m_Name2Bone = new Dictionary<string, Transform>();

    // for smoothly turning
    private List<Vector3> m_Rotations = new List<Vector3>();
    #endregion

    #region Functions

    private void Awake()
    {
        m_Transform = this.transform;
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Results are cached by name; a miss is not cached, so it searches again next time.
    /// A name that matches no descendant is tried as a path relative to this trailer.
    /// </summary>
    public Transform FindChild(string bone)
    {
        if (m_Transform == null)
            m_Transform = gameObject.transform;
        Transform tf;
        if (!m_Name2Bone.TryGetValue(bone, out tf))
        {
            tf = _FindChild(m_Transform, bone);
            if (tf == null)
                tf = transform.Find(bone);
            if (tf)
                m_Name2Bone[bone] = tf;
        }
        return tf;
    }

    /// <summary>
    /// Depth-first search that returns the first match in child order, including t itself.
    /// </summary>
    private Transform _FindChild(Transform t, string name)
    {
        if (t == null)
            return null;

        if (t.name == name)
            return t;

        for (int i = 0; i < t.childCount; i++)
        {
            Transform child = t.GetChild(i);
            Transform target = _FindChild(child, name);
            if (target != null)
                return target;
        }

        return null;
    }

    #region Link
    //挂连接
    // A head with a "connect" child takes the trailer as its child; a head without one is linked
    // through the joint when one is set.
    public bool ConnectTo(Tank head)
    {
        if (head.FindChild("connect") == null && m_Joint)
            return JointConnectTo(head);
        return HardConnectTo(head);
    }

    private bool HardConnectTo(Tank head)
    {
        Transform connect = head.FindChild("connect");
        if(null == connect)
        {
            Debug.LogError("Failed to find connect in Trailer Head!!");
            return false;
        }
        m_Connecter = connect;
        // The connector, trailer and head are given the same rotation before parenting, so the
        // trailer attaches with no local twist.
        m_Connecter.transform.rotation = head.transform.rotation;
        m_Transform.rotation = head.transform.rotation;
        m_Transform.SetParent(connect);
        m_Transform.localPosition = Vector3.zero;
        m_Transform.localScale = Vector3.one;
        Rigidbody rb = GetComponent<Rigidbody>();
        // The joint and rigidbody are removed, so the trailer now follows only its parent.
        if (m_Joint)
            Destroy(m_Joint);
        if (rb)
            Destroy(rb);
        m_Head = head;
        return true;
    }

    private bool JointConnectTo(Tank target)
    {
        if (m_Joint)
        {
            m_Head = target;
            // The holder is moved to the trailer's position before re-parenting, so it keeps that
            // world position under the trailer.
            target.FindChild("CNT_DriverHolder").position = transform.position;
            target.FindChild("CNT_Drive").SetParent(transform);

            target.FindChild("CNT_DriverHolder").SetParent(transform);
            // Linking the joint to the tank's Rigidbody is what makes the trailer follow; a tank
            // without one leaves the joint unlinked.
            m_Joint.connectedBody = target.GetComponent<Rigidbody>();
        } else
        {
            return false;
        }

        return true;
    }

    void LateUpdate()
    {
        // Only a hard-connected trailer turns with its connector.
        if (m_Connecter == null)
            return;
        // smooth turning
        m_Rotations.Add(m_Connecter.forward);
        // Keeps about 0.3 s of connector forward vectors; at 60 fps that is 18 samples. This
        // assumes a non-zero unscaled delta and that ConnectTo has already run.
        if (m_Rotations.Count > 0.3f / Time.unscaledDeltaTime)
        {
            m_Rotations.RemoveAt(0);
        }
        Vector3 total = Vector3.zero;
        for (int i = 0; i < m_Rotations.Count; i++)
        {
            total += m_Rotations[i];
        }
        // The averaged forward gives the lagging turn. Opposite forwards could sum to zero.
        total = total / m_Rotations.Count;
        m_Transform.rotation = Quaternion.LookRotation(total, Vector3.up);
    }
    #endregion

    #endregion
}
