using UnityEngine;

public class TrailerBody : MonoBehaviour {

    Tank Connected;

    public Animation m_Animation;
    public CharacterJoint m_Joint;

    public  Transform FindChild(string tname)
    {
        return transform.Find(tname);
    }

    //挂连接
    public bool ConnectTo(Tank target)
    {
        Connected = target;
        if (m_Joint)
        {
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
}
