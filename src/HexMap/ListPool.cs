using System.Collections.Generic;

namespace HexMap
{
    /// <summary>
    /// Pool of lists for mesh building, kept in TPool. Lists are taken on the triangulation thread
    /// and given back on the main thread.
    /// </summary>
    public static class ListPool<T>
    {
        public static List<T> Get(int capacity)
        {
            List<T> list = TPool<List<T>>.Get();
            if (list.Capacity < capacity)
            {
                list.Capacity = capacity;
            }
            return list;
        }

        /// <summary>
        /// Gives a list back; it is emptied here, so the next Get starts from an empty list.
        /// </summary>
        public static void Destroy(List<T> list)
        {
            list.Clear();
            TPool<List<T>>.Destroy(list);
        }

        public static void Clear()
        {
            TPool<List<T>>.Clear();
        }
    }
}
