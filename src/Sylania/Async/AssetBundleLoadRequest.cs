/*
 * A hand-driven wait handle for an asset bundle load: MoveNext keeps returning true until
 * SetContext stores the bundle, its bytes and any error, so a Unity coroutine that yields it
 * resumes only after the result is set. Progress is pushed in from outside through SetProgress.
 */
using System.Collections;

using UnityEngine;

namespace Sylania.Async
{

    public class AssetBundleLoadRequest : IEnumerator
    {
        private bool _done;
        private string _error;
        private float _progress;
        private AssetBundle _assetBundle;
        private byte[] _bytes;

        public bool isDone
        {
            get
            {
                return _done;
            }
        }

        public float progress
        {
            get
            {
                return _progress;
            }
        }

        public AssetBundle assetBundle
        {
            get
            {
                return _assetBundle;
            }
        }

        public byte[] bytes
        {
            get
            {
                return _bytes;
            }
        }

        public string error
        {
            get
            {
                return _error;
            }
        }

        /// <summary>
        /// Null until SetContext supplies the bundle.
        /// </summary>
        public object Current
        {
            get
            {
                return _assetBundle;
            }
        }

        /// <summary>
        /// Marks the request finished and forces progress to 1, whatever SetProgress last set; a
        /// non-null error can be passed alongside a null bundle.
        /// </summary>
        public void SetContext(AssetBundle ab, byte[] bytes, string error)
        {
            _assetBundle = ab;
            _bytes = bytes;
            _done = true;
            _progress = 1;
            _error = error;
        }

        public void SetProgress(float prog)
        {
            _progress = prog;
        }

        /// <summary>
        /// Drops the results but keeps _done and _progress, so isDone stays true after disposal.
        /// </summary>
        public void Dispose()
        {
            _assetBundle = null;
            _bytes = null;
            _error = null;
        }

        public bool MoveNext()
        {
            return !_done;
        }

        /// <summary>
        /// Returns the request to its pending state so it can be completed again.
        /// </summary>
        public void Reset()
        {
            _assetBundle = null;
            _bytes = null;
            _done = false;
            _progress = 0;
            _error = null;
        }
    }
}
