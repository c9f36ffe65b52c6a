using System.Collections;
using UnityEngine;
using SLua;

namespace Sylania.Async
{

    [CustomLuaClass]
    public class HttpRequest : IEnumerator
    {
        private string _url;
        private WWW _www;

        public HttpRequest(string url)
        {
            _url = url;
            _www = new WWW(_url);
        }

        public string text
        {
            get
            {
                return _www.text;
            }
        }

        public byte[] bytes
        {
            get
            {
                return _www.bytes;
            }
        }

        public string error
        {
            get
            {
                return _www.error;
            }
        }

        public object Current
        {
            get
            {
                return _www;
            }
        }

        public bool MoveNext()
        {
            return !_www.isDone;
        }

        /// <summary>
        /// Starts a fresh download of the same url; the previous WWW object is replaced, not
        /// reused.
        /// </summary>
        public void Reset()
        {
            _www = new WWW(_url);
        }
    }
}
