/*
 * A generic, hand-driven request: it stays pending until SetContext stores a result of type T and
 * an optional error, and MoveNext returns true until then so a coroutine that yields it waits. The
 * generic and non-generic Current both return the stored result.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

namespace Sylania.Async
{
    public class Request<T> : IEnumerator<T>
    {
        private bool _done;
        private string _error;
        private float _progress;
        private T _obj = default(T);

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

        public string error
        {
            get
            {
                return _error;
            }
        }

        public T Current
        {
            get
            {
                return _obj;
            }
        }

        object IEnumerator.Current
        {
            get
            {
                return _obj;
            }
        }

        /// <summary>
        /// Completes the request and sets progress to 1; a null error with a default result is
        /// allowed.
        /// </summary>
        public void SetContext(T obj, string error)
        {
            _obj = obj;
            _done = true;
            _progress = 1;
            _error = error;
        }

        public void SetProgress(float prog)
        {
            _progress = prog;
        }

        /// <summary>
        /// Resets the result to default(T) and clears the error but leaves the request marked done.
        /// </summary>
        public void Dispose()
        {
            _obj = default(T);
            _error = null;
        }

        public bool MoveNext()
        {
            return !_done;
        }

        /// <summary>
        /// Brings the request back to pending with progress 0 and no result.
        /// </summary>
        public void Reset()
        {
            _obj = default(T);
            _done = false;
            _progress = 0;
            _error = null;
        }
    }
}
