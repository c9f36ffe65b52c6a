using System.Collections.Generic;
using UnityEngine;
using SLua;

namespace Sylania
{
    /// <summary>
    /// object caches
    /// </summary>
    [CustomLuaClass]
    public static class ObjectCaches
    {
        private static int _index;
        /// <summary>
        /// Index 0 is always the shared cache; later caches get 1, 2, ... and indices are never
        /// reused, even after DestroyCache.
        /// </summary>
        private static Dictionary<int, ObjectCache> _caches;
        private static ObjectCache _shared;

        static ObjectCaches()
        {
            _caches = new Dictionary<int, ObjectCache>();
            _shared = new ObjectCache();
            // The post-increment stores the shared cache at 0 and leaves _index at 1.
            _caches[_index++] = _shared;
        }

        /// <summary>
        /// create cache
        /// </summary>
        /// <returns>cache index</returns>
        public static int CreateCache()
        {
            var cache = new ObjectCache();
            _caches[_index] = cache;
            return _index++;
        }

        /// <summary>
        /// destroy cache
        /// </summary>
        public static bool DestroyCache(int cacheIndex)
        {
            // Removing index 0 only takes the shared cache out of lookup; the Shared methods keep
            // using _shared.
            return _caches.Remove(cacheIndex);
        }

        /// <summary>
        /// add object to shared cache
        /// </summary>
        /// <returns>object index</returns>
        public static int AddSharedObject(object obj)
        {
            return _shared.Add(obj);
        }

        /// <summary>
        /// add object to cache
        /// </summary>
        /// <returns>object index</returns>
        public static object AddObject(int cacheIndex, object obj)
        {
            ObjectCache cache;
            // Returns the boxed slot index, or null for an unknown cache, so a Lua caller gets
            // nil.
            return _caches.TryGetValue(cacheIndex, out cache) ? (object)cache.Add(obj) : null;
        }

        /// <summary>
        /// remove object from shared-cache
        /// </summary>
        public static bool RemoveSharedObject(int objectIndex)
        {
            return _shared.Remove(objectIndex);
        }

        /// <summary>
        /// remove object from cache
        /// </summary>
        /// <returns>true if an object was removed</returns>
        public static bool RemoveObject(int cacheIndex, int objectIndex)
        {
            ObjectCache cache;
            // False for an unknown cache and for an already empty slot; an out-of-range
            // objectIndex throws from ObjectCache.Remove.
            return _caches.TryGetValue(cacheIndex, out cache) && cache.Remove(objectIndex);
        }

        /// <summary>
        /// GetObject
        /// </summary>
        /// <returns>object reference</returns>
        public static T GetSharedObject<T>(int objectIndex) where T:class
        {
            return _shared.Get<T>(objectIndex);
        }

        /// <summary>
        /// get object from cache
        /// </summary>
        /// <returns>object reference, or null if not exist</returns>
        public static T GetObject<T>(int cacheIndex, int objectIndex) where T : class
        {
            ObjectCache cache;
            // Null for an unknown cache, an empty or out-of-range slot, or an object that is not a
            // T.
            return _caches.TryGetValue(cacheIndex, out cache) ? cache.Get<T>(objectIndex) : null;
        }

        /// <summary>
        /// GetObject
        /// </summary>
        /// <returns>object reference</returns>
        public static object GetSharedObject(int objectIndex)
        {
            return _shared.Get(objectIndex);
        }

        /// <summary>
        /// get object from cache
        /// </summary>
        /// <returns>object reference, or null if not exist</returns>
        public static object GetObject(int cacheIndex, int objectIndex)
        {
            ObjectCache cache;
            return _caches.TryGetValue(cacheIndex, out cache) ? cache.Get(objectIndex) : null;
        }
    }
}
