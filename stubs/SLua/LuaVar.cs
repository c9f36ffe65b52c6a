// Stand-in for SLua's LuaVar, LuaFunction and LuaTable: C# handles on Lua values, held in the VM's registry.
using System;
using KeraLua;

namespace SLua
{
	public partial class LuaVar
	{
		internal LuaState state;
		internal int valueref;

		internal LuaVar(LuaState state, int valueref)
		{
			this.state = state;
			this.valueref = valueref;
		}

		public IntPtr L
		{
			get { return state.L; }
		}

		internal void push(IntPtr l)
		{
			Lua.FromIntPtr(l).RawGetInteger(LuaRegistry.Index, valueref);
		}
	}

	public partial class LuaFunction : LuaVar
	{
		internal LuaFunction(LuaState state, int valueref) : base(state, valueref)
		{
		}

		/// <summary>
		/// Calls the function with the nArgs values on top of the stack, errfunc being the slot of the error handler
		/// (pushTry); the results are left above errfunc. False when the call failed (the handler has logged it).
		/// </summary>
		public bool pcall(int nArgs, int errfunc)
		{
			Lua lua = Lua.FromIntPtr(L);
			push(L);
			lua.Insert(-(nArgs + 1));
			return lua.PCall(nArgs, -1, errfunc) == LuaStatus.OK;
		}
	}

	public partial class LuaTable : LuaVar
	{
		internal LuaTable(LuaState state, int valueref) : base(state, valueref)
		{
		}
	}
}
