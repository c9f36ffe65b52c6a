// Stand-in for the Unity engine's ILogger: the logger Debug.unityLogger is, with the log handler it hands lines to.

namespace UnityEngine
{
	public partial interface ILogger : ILogHandler
	{
		ILogHandler logHandler { get; set; }
		void Log(LogType logType, object message);
		void Log(LogType logType, object message, Object context);
		void LogFormat(LogType logType, string format, params object[] args);
	}
}
