/*
 * A yieldable success flag that stays pending until SetState is called once; Current boxes the
 * flag, so it reads false before completion.
 */
using System.Collections;

namespace Sylania.Async
{
    public class Future : IEnumerator
    {
        private bool _done;
        private bool _succ;

        public object Current
        {
            get
            {
                return _succ;
            }
        }

        public void SetState(bool succ)
        {
            _succ = succ;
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
        /// Returns the flag to pending and false so the same instance can be awaited again.
        /// </summary>
        public void Reset()
        {
            _succ = false;
            _done = false;
        }
    }
}
