using UnityEngine;
using System;

public class TranportSliderHelper : MonoBehaviour
{
    Action<float> sliderChgCB;

    /// <summary>
    /// Empty body, so calls from Lua change nothing.
    /// </summary>
    public void SetMaxValue(float value)
    {

    }

    public void SetSliderChangeCallback(Action<float> cb)
    {
        sliderChgCB = cb;
    }
}
