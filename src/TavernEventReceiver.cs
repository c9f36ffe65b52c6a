/*
 * Holds two callbacks set from outside. showMsg logs its number and forwards it to the trigger
 * callback, and PlaySound forwards its key to the sound callback. With a null callback, each call
 * does nothing further.
 */
using UnityEngine;
using System;

public class TavernEventReceiver : MonoBehaviour
{
    Action<int> evtCallback;
    Action<int> soundCallback;

    public void showMsg(int msg)
    {
        Debug.Log(string.Format("Event Trigger Msg={0}", msg));
        // The log line is written even when no callback is set.
        if (evtCallback != null)
            evtCallback(msg);
    }

    public void SetTriggerCallback(Action<int> cb)
    {
        evtCallback = cb;
    }

    public void PlaySound(int evtKey)
    {
        if (soundCallback != null)
            soundCallback(evtKey);
    }

    public void SetSoundCallback(Action<int> cb)
    {
        soundCallback = cb;
    }
}
