// Stand-in for SLua's ObjectCache: which C# object each Lua userdata of a VM stands for.
using System.Collections.Generic;

namespace SLua
{
	public partial class ObjectCache
	{
		readonly Dictionary<int, object> objects = new Dictionary<int, object>();
		readonly Dictionary<object, int> ids = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
		int nextId = 1;

		/// <summary>Drops the engine objects that were destroyed, so that their userdata no longer holds them.</summary>
		public static void ClearAllDestroyedObject()
		{
			if (LuaState.main == null)
				return;
			ObjectCache cache = LuaState.main.cache;
			var destroyed = new List<int>();
			foreach (var entry in cache.objects)
			{
				var engineObject = entry.Value as UnityEngine.Object;
				if (!ReferenceEquals(engineObject, null) && engineObject == null)
					destroyed.Add(entry.Key);
			}
			foreach (int id in destroyed)
				cache.remove(id);
		}

		internal bool tryGetId(object o, out int id)
		{
			return ids.TryGetValue(o, out id);
		}

		/// <summary>A new id for each userdata made, so that a late __gc of an older userdata of the same object removes nothing in use.</summary>
		internal int add(object o)
		{
			int id = nextId++;
			objects[id] = o;
			ids[o] = id;
			return id;
		}

		internal object get(int id)
		{
			object o;
			objects.TryGetValue(id, out o);
			return o;
		}

		internal void remove(int id)
		{
			object o;
			if (!objects.TryGetValue(id, out o))
				return;
			objects.Remove(id);
			int current;
			if (ids.TryGetValue(o, out current) && current == id)
				ids.Remove(o);
		}

		/// <summary>Puts a changed copy of a value type in place of the old one.</summary>
		internal void replace(int id, object o)
		{
			remove(id);
			objects[id] = o;
			ids[o] = id;
		}
	}
}
