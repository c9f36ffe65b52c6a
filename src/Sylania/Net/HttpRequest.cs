/*
 * Wraps one WWW transfer with an optional timeout, and HttpConnection reuses the object. OnRequest
 * stamps the start time and opens the WWW, OnResponse reads the outcome and raises Responsed, and
 * OnDestroy resets the object for its next use.
 */
using System;
using UnityEngine;

namespace Sylania.Net
{
    public class HttpRequest
    {
        private string _url;
        private WWWForm _form;
        private WWW _www;
        private bool _fail;
        private string _text;
        private float _timeout;
        private float _time_start;
        public event EventHandler Responsed;

        public string url { get { return _url; } set { _url = value; } }
        public WWWForm form { get { return _form; } set { _form = value; } }
        public float timeout { get { return _timeout; } set { _timeout = value; } }
        /// <summary>
        /// Also true when no WWW exists, so a request that was never started counts as finished.
        /// </summary>
        public bool isDone { get { return IsTimeout() || _www == null || _www.isDone; } }
        public bool isError { get { return _fail; } }
        public string text { get { return _text; } }
        /// <summary>
        /// A timeout of zero or less disables it. Time is measured in unscaled real time, so a
        /// timeout of 5 started at 10.0 s expires at 15.0 s.
        /// </summary>
        private bool IsTimeout() { return _timeout > 0 && Time.realtimeSinceStartup - _time_start >= _timeout; }
        public void OnRequest()
        {
            _time_start = Time.realtimeSinceStartup;
            if (_www == null)
            {
                _www = new WWW(_url, _form);
            }
        }
        public void OnDestroy()
        {
            if (_www != null)
            {
                _www.Dispose();
                _www = null;
            }
            _fail = false;
            _text = null;
            _url = null;
            _form = null;
            Responsed = null;
        }
        public void OnResponse()
        {
            // On timeout, text becomes "timeout". On a WWW error, text stays null. In both cases
            // isError is true before Responsed is raised.
            if (IsTimeout())
                _fail = true;

            if (_www != null)
            {
                if (_fail)
                    _text = "timeout";
                else if (_www.error != null)
                {
                    if (Debug.isDebugBuild)
                        Debug.LogError(string.Format("{0}: {1}", _www.error, _www.url));
                    _fail = true;
                }
                else
                    _text = _www.text;
                _www.Dispose();
                _www = null;
            }
            if (Responsed != null)
                Responsed(this, EventArgs.Empty);
        }
    }
}
