// Stand-in for the iOS native bridge (the native SDK side): logs each call; nothing answers.
using UnityEngine;

public static partial class IOSNativeMethods
{
	public static void callObjc(string methodName, object[] args)
	{
		NativeLog.Write("objc " + methodName, args);
	}
}
