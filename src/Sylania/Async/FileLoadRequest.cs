/*
 * A hand-driven wait handle for a file read: MoveNext returns true until SetContext stores the
 * bytes and any error, which lets a coroutine that yields it wait for completion. SetProgress only
 * updates the progress value.
 */
using System.Collections;

using UnityEngine;

namespace Sylania.Async
{

    public class FileLoadRequest : IEnumerator
    {
        private bool _done;
        private string _error;
        private float _progress;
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

        public object Current
        {
            get
            {
                return _bytes;
            }
        }

        /// <summary>
        /// Completes the request and sets progress to 1 no matter what was reported before.
        /// </summary>
        public void SetContext(byte[] bytes, string error)
        {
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
        /// Clears the bytes and error only; isDone and progress keep their final values.
        /// </summary>
        public void Dispose()
        {
            _bytes = null;
            _error = null;
        }

        public bool MoveNext()
        {
            return !_done;
        }

        /// <summary>
        /// Returns the request to a pending state with progress 0 so it can be reused.
        /// </summary>
        public void Reset()
        {
            _bytes = null;
            _done = false;
            _progress = 0;
            _error = null;
        }
    }
}
