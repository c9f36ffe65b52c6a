using System.Collections.Generic;

namespace HexMap
{
    /// <summary>
    /// Pool of lists for mesh building. Lists are taken on the triangulation thread and given
    /// back on the main thread, so every access holds the lock.
    /// </summary>
    public static class ListPool<T>
    {
        static Stack<List<T>> stack = new Stack<List<T>>();

        public static List<T> Get(int capacity)
        {
            lock (stack)
            {
                if (stack.Count > 0)
                {
                    return stack.Pop();
                }
            }
            return new List<T>(capacity);
        }

        /// <summary>
        /// Gives a list back; it is emptied here, so the next Get starts from an empty list.
        /// </summary>
        public static void Destroy(List<T> list)
        {
            list.Clear();
            lock (stack)
            {
                stack.Push(list);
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
