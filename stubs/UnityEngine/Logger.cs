// Stand-in for the Unity engine's Logger: filters by LogType and hands the line to its logHandler.
using System;
using System.Globalization;

namespace UnityEngine
{
	public partial class Logger : ILogger
	{
		public Logger(ILogHandler logHandler)
		{
			this.logHandler = logHandler;
			logEnabled = true;
			filterLogType = LogType.Log;
		}

		public ILogHandler logHandler { get; set; }
		public bool logEnabled { get; set; }
		public LogType filterLogType { get; set; }

		public bool IsLogTypeAllowed(LogType logType)
		{
			if (!logEnabled)
				return false;
			return logType == LogType.Exception || filterLogType == LogType.Exception || logType <= filterLogType;
		}

		static string GetString(object message)
		{
			if (message == null)
				return "Null";
			return message is IFormattable formattable ? formattable.ToString(null, CultureInfo.InvariantCulture) : message.ToString();
		}

		public void Log(LogType logType, object message)
		{
			Log(logType, message, null);
		}

		public void Log(LogType logType, object message, Object context)
		{
			if (IsLogTypeAllowed(logType))
				logHandler.LogFormat(logType, context, "{0}", GetString(message));
		}

		public void Log(object message)
		{
			Log(LogType.Log, message, null);
		}

		public void LogFormat(LogType logType, string format, params object[] args)
		{
			LogFormat(logType, null, format, args);
		}

		public void LogFormat(LogType logType, Object context, string format, params object[] args)
		{
			if (IsLogTypeAllowed(logType))
				logHandler.LogFormat(logType, context, format, args);
		}

		public void LogException(Exception exception)
		{
			LogException(exception, null);
		}

		public void LogException(Exception exception, Object context)
		{
			if (logEnabled)
				logHandler.LogException(exception, context);
		}
	}
}
