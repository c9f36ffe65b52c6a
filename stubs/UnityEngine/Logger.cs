// Stand-in for the Unity engine's Logger: hands each line to its logHandler.
using System;
using System.Globalization;

namespace UnityEngine
{
	public partial class Logger : ILogger
	{
		public Logger(ILogHandler logHandler)
		{
			this.logHandler = logHandler;
		}

		public ILogHandler logHandler { get; set; }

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

		/// <summary>
		/// Every line goes on to the handler with no logEnabled or filterLogType check, unlike
		/// Unity's Logger, which drops lines of a filtered log type.
		/// </summary>
		public void Log(LogType logType, object message, Object context)
		{
			logHandler.LogFormat(logType, context, "{0}", GetString(message));
		}

		public void LogFormat(LogType logType, string format, params object[] args)
		{
			LogFormat(logType, null, format, args);
		}

		public void LogFormat(LogType logType, Object context, string format, params object[] args)
		{
			logHandler.LogFormat(logType, context, format, args);
		}

		public void LogException(Exception exception, Object context)
		{
			logHandler.LogException(exception, context);
		}
	}
}
