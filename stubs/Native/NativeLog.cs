// Stand-in helper of the native SDK side: writes each native call to the console.
using System;
using System.Linq;

namespace UnityEngine
{
	internal static class NativeLog
	{
		internal static void Write(string call, object[] args)
		{
			string text = args == null ? "" : string.Join(", ", args.Select(a => a is AndroidJavaObject o ? o.m_ClassName : a == null ? "null" : a.ToString()));
			Console.WriteLine("[Native] " + call + "(" + text + ")");
		}
	}
}
