// Stand-in for SLua's delegate and attribute types: LuaCSFunction, LuaBinder, MonoPInvokeCallback, CustomLuaClass, DoNotToLua.
using System;
using System.Runtime.InteropServices;

namespace SLua
{
	/// <summary>A function Lua calls: reads its arguments from the stack, returns the count of values it pushed.</summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate int LuaCSFunction(IntPtr l);

	/// <summary>Marks a class whose static GetBindList() hands out registration callbacks; lower order runs first.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public partial class LuaBinderAttribute : Attribute
	{
		public int order;

		public LuaBinderAttribute(int order)
		{
			this.order = order;
		}
	}

	/// <summary>Marks a method that native code calls back; only a marker here.</summary>
	[AttributeUsage(AttributeTargets.Method)]
	public partial class MonoPInvokeCallbackAttribute : Attribute
	{
		public MonoPInvokeCallbackAttribute(Type type)
		{
		}
	}

	/// <summary>Marks a class for which a Lua wrapper is generated; only a marker here.</summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface)]
	public partial class CustomLuaClassAttribute : Attribute
	{
	}

	/// <summary>Marks a member that the wrapper generator leaves out; only a marker here.</summary>
	[AttributeUsage(AttributeTargets.All)]
	public partial class DoNotToLuaAttribute : Attribute
	{
	}
}
