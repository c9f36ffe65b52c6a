/*
 * A yieldable holder for a single object: it stays pending until a value arrives through the
 * constructor or SetContext, and both Current properties return that value.
 */
using System.Collections;
using System.Collections.Generic;
using SLua;

namespace Sylania.Async
{
    public class WaitForObject<T> : IEnumerator<T>
    {
        private bool _done;
        private T _obj = default(T);

        public WaitForObject()
        {

        }

        /// <summary>
        /// Done only for a non-null argument; for a value type T the check is always true, so
        /// passing any value completes it.
        /// </summary>
        public WaitForObject(T obj)
        {
            _obj = obj;
            _done = (obj != null);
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
        /// Completes the wait even when obj is null, unlike the constructor.
        /// </summary>
        public void SetContext(T obj)
        {
            _obj = obj;
            _done = true;
        }

        public void Dispose()
        {
        }

        public bool MoveNext()
        {
            return !_done;
        }

        /// <summary>
        /// Clears the value and marks the wait pending again.
        /// </summary>
        public void Reset()
        {
            _obj = default(T);
            _done = false;
        }
    }
}
