using System.Collections.Generic;
using UnityEngine;
using SLua;

namespace Sylania
{
    /// <summary>
    /// object cache
    /// </summary>
    public class ObjectCache
    {
        List<object> _cached = new List<object>(512);
        /// <summary>
        /// Freed slots are reused last-in first-out before the list grows, so an index stays valid
        /// until removed.
        /// </summary>
        List<int> _freeslots = new List<int>(512);
        /// <summary>
        /// new object cache
        /// </summary>
        public ObjectCache() {  }

        /// <summary>
        /// add object to cache
        /// </summary>
        public int Add(object obj)
        {
            var c = _freeslots.Count - 1;
            if(c >= 0)
            {
                var slot = _freeslots[c];
                _freeslots.RemoveAt(c);
                _cached[slot] = obj;
                return slot;
            }

            _cached.Add(obj);
            return _cached.Count -1;
        }

        /// <summary>
        /// Remove object from cache
        /// return true if removing successed, false is failed.
        /// </summary>
        public bool Remove(int freeslot)
        {
            // An index outside the list throws. Remove each slot only once: a second call queues
            // it twice, and two later Adds then share it.
            var obj = _cached[freeslot];
            _cached[freeslot] = null;
            _freeslots.Add(freeslot);
            return obj != null;
        }

        /// <summary>
        /// get object by reference
        /// </summary>
        public object Get(int slot)
        {
            // Out-of-range or freed slots give null.
            return slot < 0 || slot >= _cached.Count ? null : _cached[slot];
        }

        /// <summary>
        /// get object by reference
        /// </summary>
        public T Get<T>(int slot) where T : class
        {
            return slot < 0 || slot >= _cached.Count ? null : _cached[slot] as T;
        }
    }
}
