// Stand-in for the Unity engine's default log handler: writes the line to the console and raises Application.logMessageReceived.
using System;
using System.Globalization;

namespace UnityEngine
{
	internal sealed partial class DebugLogHandler : ILogHandler
	{
		public void LogFormat(LogType logType, Object context, string format, params object[] args)
		{
			// Formats with the invariant culture and turns a null format into an empty message.
			// Unity's handler formats with the current culture.
			string message = string.Format(CultureInfo.InvariantCulture, format ?? "", args ?? new object[0]);
			string stackTrace = logType == LogType.Log || logType == LogType.Warning ? "" : new System.Diagnostics.StackTrace(1, true).ToString();
			Write(logType, message, stackTrace);
		}

		public void LogException(Exception exception, Object context)
		{
			Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? "");
		}

		static void Write(LogType logType, string message, string stackTrace)
		{
			Console.WriteLine(logType == LogType.Log ? message : logType + ": " + message);
			if (logType == LogType.Exception && stackTrace.Length > 0)
				Console.WriteLine(stackTrace);
			if (Host.IsMainThread)
				Application.CallLogCallback(message, stackTrace, logType);
		}
	}
}
