// Stand-in for SLua's LuaSvr: creates the VM and runs every [LuaBinder] class's registration callbacks; LuaSvrGameObject runs the coroutines of Yield.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace SLua
{
	public partial class LuaSvr
	{
		public static LuaState mainState
		{
			get { return LuaState.main; }
		}

		/// <summary>Opens a new VM, which becomes the main one.</summary>
		public LuaSvr()
		{
			LuaState.main = new LuaState();
		}

		/// <summary>
		/// Runs the binders, lower LuaBinder order first, each list in array order; tick gets the percentage done,
		/// complete is called at the end.
		/// </summary>
		public void init(Action<int> tick, Action complete)
		{
			var binders = new List<KeyValuePair<int, Type>>();
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] types;
				try
				{
					types = assembly.GetTypes();
				}
				catch (ReflectionTypeLoadException e)
				{
					types = e.Types.Where(t => t != null).ToArray();
				}
				foreach (Type type in types)
				{
					var binder = type.GetCustomAttribute<LuaBinderAttribute>();
					if (binder != null)
						binders.Add(new KeyValuePair<int, Type>(binder.order, type));
				}
			}
			var lists = binders.OrderBy(b => b.Key).Select(b => (Action<IntPtr>[])b.Value.GetMethod("GetBindList").Invoke(null, null)).ToList();
			int total = lists.Sum(list => list.Length);
			int done = 0;
			IntPtr l = LuaState.main.L;
			foreach (Action<IntPtr>[] list in lists)
			{
				foreach (Action<IntPtr> reg in list)
				{
					reg(l);
					done++;
					if (tick != null)
						tick(done * 100 / total);
				}
			}
			if (complete != null)
				complete();
		}
	}

	/// <summary>The engine object of the VM, whose coroutines run what Lua's Yield waits on.</summary>
	internal class LuaSvrGameObject : UnityEngine.MonoBehaviour
	{
	}
}
