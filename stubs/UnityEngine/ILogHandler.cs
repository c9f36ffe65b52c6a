// Stand-in for the Unity engine's ILogHandler: where Debug.* lines go.
using System;

namespace UnityEngine
{
	public partial interface ILogHandler
	{
		void LogFormat(LogType logType, Object context, string format, params object[] args);
		void LogException(Exception exception, Object context);
	}
}
