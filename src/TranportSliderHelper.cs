using UnityEngine;
using UnityEngine.UI;
using System;

public class TranportSliderHelper : MonoBehaviour
{
    Action<float> sliderChgCB;

    void Awake()
    {
        GetComponent<Slider>().onValueChanged.AddListener(OnSliderChanged);
    }

    /// <summary>
    /// Sets the max value of the Slider on this object.
    /// </summary>
    public void SetMaxValue(float value)
    {
        GetComponent<Slider>().maxValue = value;
    }

    void OnSliderChanged(float value)
    {
        if (sliderChgCB != null)
            sliderChgCB(value);
    }

    public void SetSliderChangeCallback(Action<float> cb)
    {
        sliderChgCB = cb;
    }
}
