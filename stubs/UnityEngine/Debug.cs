// Stand-in for the Unity engine's Debug: every call goes through Debug.unityLogger.logHandler.
using System;

namespace UnityEngine
{
	public partial class Debug
	{
		static readonly ILogger s_Logger = new Logger(new DebugLogHandler());

		public static ILogger unityLogger
		{
			get { return s_Logger; }
		}

		/// <summary>The stand-in plays an editor run (a development build).</summary>
		public static bool isDebugBuild
		{
			get { return true; }
		}

		public static void Log(object message) { s_Logger.Log(LogType.Log, message); }
		public static void Log(object message, Object context) { s_Logger.Log(LogType.Log, message, context); }
		public static void LogFormat(string format, params object[] args) { s_Logger.LogFormat(LogType.Log, format, args); }
		public static void LogWarning(object message) { s_Logger.Log(LogType.Warning, message); }
		public static void LogWarningFormat(string format, params object[] args) { s_Logger.LogFormat(LogType.Warning, format, args); }
		public static void LogError(object message) { s_Logger.Log(LogType.Error, message); }
		public static void LogError(object message, Object context) { s_Logger.Log(LogType.Error, message, context); }
		public static void LogErrorFormat(string format, params object[] args) { s_Logger.LogFormat(LogType.Error, format, args); }
		public static void LogException(Exception exception) { s_Logger.LogException(exception, null); }
		public static void LogException(Exception exception, Object context) { s_Logger.LogException(exception, context); }

		/// <summary>Pauses the editor; there is no editor to pause here.</summary>
		public static void Break()
		{
		}
	}
}
