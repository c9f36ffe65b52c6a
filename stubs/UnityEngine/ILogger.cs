// Stand-in for the Unity engine's ILogger: a log handler with a filter, as Debug.unityLogger is.
using System;

namespace UnityEngine
{
	public partial interface ILogger : ILogHandler
	{
		ILogHandler logHandler { get; set; }
		bool logEnabled { get; set; }
		LogType filterLogType { get; set; }
		bool IsLogTypeAllowed(LogType logType);
		void Log(LogType logType, object message);
		void Log(LogType logType, object message, Object context);
		void Log(object message);
		void LogFormat(LogType logType, string format, params object[] args);
		void LogException(Exception exception);
	}
}
