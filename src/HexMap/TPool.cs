using System.Collections.Generic;

namespace HexMap
{
    /// <summary>
    /// Pool of reusable objects. Items are taken on the main thread and given back from worker
    /// threads, so every access holds the lock.
    /// </summary>
    public static class TPool<T> where T : new()
    {
        static Stack<T> stack = new Stack<T>();

        public static T Get()
        {
            lock (stack)
            {
                if (stack.Count > 0)
                {
                    return stack.Pop();
                }
            }
            return new T();
        }

        public static void Destroy(T item)
        {
            lock (stack)
            {
                stack.Push(item);
            }
        }

        public static void Clear()
        {
            lock (stack)
            {
                stack.Clear();
            }
        }
    }
}
