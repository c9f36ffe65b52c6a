/*
 * Counts frames against real time and, each time an interval elapses, stores the average rate in
 * fps, updating a Text on the same object only when the rate has changed.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using SLua;

namespace Sylania.Diagnostics
{
    /// <summary>
    /// FPSCounter
    /// </summary>
    [CustomLuaClass]
    public class FPSCounter : MonoBehaviour
    {
        /// <summary>
        /// interval between each computation.
        /// </summary>
        [Range(0.1f, 30f)]
        public float interval = 1f;

        /// <summary>
        /// frames per second
        /// </summary>
        [System.NonSerialized]
        public int fps;

        int _fps;
        float _nextTime;
        int _frames;
        Text _uiText;

        void Start()
        {
            _nextTime = Time.realtimeSinceStartup + interval;
        }

        void OnEnable()
        {
            _uiText = GetComponent<Text>();
        }
        // 帧率
        void Update()
        {
            var realTime = Time.realtimeSinceStartup;
            ++_frames;

            if (realTime >= _nextTime)
            {
                // The divisor equals the real time since the last sample: with interval 1, 61
                // frames, and the check firing 0.02 s late, fps = (int)(61 / 1.02) = 59.
                fps = (int)(_frames / (realTime - _nextTime + interval));
                _nextTime = realTime + interval;
                _frames = 0;
                if (_fps != fps)
                {
                    _fps = fps;
                    if (_uiText != null)
                    {
                        _uiText.text = StringUtils.GetDigitString(this.fps);
                    }
                }
            }
        }
    }
}
