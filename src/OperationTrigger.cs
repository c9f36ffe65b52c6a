/*
 * Calls its enter or exit callback with this component when a collider enters or leaves its
 * trigger, and SetColor tints the Image on the same object. m_OperationType is a plain integer
 * stored for callers.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class OperationTrigger : MonoBehaviour {
    public int m_OperationType;
    public void SetColor(Color color){ 
        GetComponent<Image>().color = color;
    }
    public Action<OperationTrigger> onTriggerEnterCallback {
        set { onTriggerEnterCallback_ = value; }
        get { return onTriggerEnterCallback_; }
    }
    public Action<OperationTrigger> onTriggerExitCallback {
        set { onTriggerExitCallback_ = value; }
        get { return onTriggerExitCallback_; }
    }
    void OnTriggerEnter(Collider other)
    {
        // The callback receives this trigger rather than the other collider, and nothing happens
        // while no handler is set.
        if (onTriggerEnterCallback != null)
        {
            onTriggerEnterCallback(this);
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (onTriggerExitCallback != null)
        {
            onTriggerExitCallback(this);
        }
    }
    Action<OperationTrigger> onTriggerEnterCallback_;
    Action<OperationTrigger> onTriggerExitCallback_;
}
