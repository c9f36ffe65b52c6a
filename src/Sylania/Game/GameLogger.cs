/*
 * Unity component that replaces Unity's log handler while it lives and writes every line as
 * [module/category] message. Awake records the main thread id and swaps this object in as
 * Debug.unityLogger.logHandler, keeping the previous handler, which OnDestroy restores. Unity
 * messages arrive through LogFormat and LogException tagged Unity/Debug, and the Sylania logger's
 * Write overloads arrive with their own module and category. Both paths drop messages below _level
 * and write the line to the saved handler and the remote writers. SetRemote opens one TCP
 * connection and pumps it each frame from a coroutine until it closes.
 */
using System.Collections;
using UnityEngine;
using String = System.String;

namespace Sylania.Game
{
    /// <summary>
    /// 日志输出
    /// </summary>
    [SLua.CustomLuaClassAttribute()]
    public class GameLogger : Sylania.Diagnostics.Logger, ILogHandler
    {
    #region Logger
        /// <summary>
        /// TempString compares against this id and uses the pooled builder only on the thread that
        /// ran Awake.
        /// </summary>
        private int _threadId = 0;

        private Coroutine _updater = null;

        /// <summary>
        /// A message passes only when _level &lt;= its level, in the enum's order.
        /// </summary>
        private Sylania.Diagnostics.ELogLevel _level;

        /// <summary>
        /// All output ends here. Logging through Debug would come back into this handler because it
        /// is the current one.
        /// </summary>
        private ILogHandler _baseHandler = null;

        private Sylania.Net.TcpConnection _tcp = null;

    #region Lifecycle

        private void Awake()
        {
            _threadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
            _baseHandler = UnityEngine.Debug.unityLogger.logHandler;
            // The previous handler is saved before the replacement, because it is the only way
            // left to reach Unity's console.
            UnityEngine.Debug.unityLogger.logHandler = this;
        }

        private void OnDestroy()
        {
            // The Closed handler is detached before Close, so a Closed event raised during
            // teardown does not reach _OnTcpClosed.
            if (_tcp != null)
            {
                _tcp.Clear();
                _tcp.Closed -= this._OnTcpClosed;
                _tcp.Close();
                _tcp = null;
            }


            // Unity's original handler is put back so that logging keeps working after this
            // component is gone.
            UnityEngine.Debug.unityLogger.logHandler = _baseHandler;
        }

    #endregion
        public void SetLevel(Sylania.Diagnostics.ELogLevel level)
        {
            _level = level;
        }

        /// <summary>
        /// Only the first call connects. Later calls while a connection exists are ignored, even
        /// with another address.
        /// </summary>
        public void SetRemote(string url, int port)
        {
            if (_tcp == null)
            {
                _tcp = new Sylania.Net.TcpConnection();
                _tcp.BeginConnect(url, port);
                _tcp.Closed += this._OnTcpClosed;
                _updater = StartCoroutine(_UpdateConnection());
            }
        }

        /// <summary>
        /// Calls the connection's Update once per frame; yielding 1 waits one frame, like yielding
        /// null. The loop ends as soon as _tcp is null.
        /// </summary>
        IEnumerator _UpdateConnection()
        {
            while (true)
            {
                if (_tcp == null)
                    break;
                _tcp.Update();
                yield return 1;
            }
            _updater = null;
        }

        /// <summary>
        /// Stops the pump and drops the connection, so a later SetRemote can connect again.
        /// </summary>
        void _OnTcpClosed()
        {
            if (_updater != null)
            {
                StopCoroutine(_updater);
                _updater = null;
            }

            if (_tcp != null)
            {
                _tcp.Closed -= this._OnTcpClosed;
                _tcp.Clear();
                _tcp = null;
            }
        }

    #region For Self

        /// <summary>
        /// Both Write overloads apply the same level check before writing to the base handler and
        /// the remote writers.
        /// </summary>
        protected override void Write(Sylania.Diagnostics.ELogLevel level, Object ctx, String mod, String cat, String fmt, params object[] values)
        {
            if (_level <= level)
            {
                WriteToBase(level, ctx, mod, cat, fmt, values);
                WriteToRemote(level, mod, cat, fmt, values);
            }
        }

        protected override void Write(Sylania.Diagnostics.ELogLevel level, Object ctx, String mod, String cat, object text)
        {
            if (_level <= level)
            {
                WriteToBase(level, ctx, mod, cat, text);
                WriteToRemote(level, mod, cat, text);
            }
        }
    #endregion

    #region Util
        /// <summary>
        /// WARN, ERROR and FATAL have their own types, with FATAL mapped to Assert. Every other
        /// level maps to Log.
        /// </summary>
        static UnityEngine.LogType Level2Type(Sylania.Diagnostics.ELogLevel level)
        {
            switch(level)
            {
                case Sylania.Diagnostics.ELogLevel.WARN: return LogType.Warning;
                case Sylania.Diagnostics.ELogLevel.ERROR: return LogType.Error;
                case Sylania.Diagnostics.ELogLevel.FATAL: return LogType.Assert;                
                default: return LogType.Log;
            }
        }

        /// <summary>
        /// Assert and Exception both become FATAL, and plain Log becomes INFO. The mapping is
        /// therefore not the inverse of Level2Type: Exception comes back from FATAL as Assert.
        /// </summary>
        static Sylania.Diagnostics.ELogLevel Type2Level(LogType logType)
        {
            switch(logType)
            {
                case LogType.Warning: return Sylania.Diagnostics.ELogLevel.WARN;
                case LogType.Error: return Sylania.Diagnostics.ELogLevel.ERROR;
                case LogType.Assert:
                case LogType.Exception: return Sylania.Diagnostics.ELogLevel.FATAL;
            }
            return Sylania.Diagnostics.ELogLevel.INFO;
        }

        /// <summary>
        /// Builds the line from the prefix and the message's ToString. For example, mod Net, cat
        /// Tcp and message x give [Net/Tcp] x, and a null message is written as null.
        /// </summary>
        void WriteToBase(Sylania.Diagnostics.ELogLevel level, Object context, String mod, String cat, object message)
        {
            using(var temp = new TempString(this))
            {
                System.Text.StringBuilder sb = temp._sb;
                //
                // write category
                sb.Append('[');
                sb.Append(mod);
                sb.Append('/');
                sb.Append(cat);
                sb.Append("] ");
                if (message != null)
                    sb.Append(message);
                else
                {
                    sb.Append("null");
                }
                String msg = temp.ToString();
                // escape {}
                msg = msg.Replace("{", "{{");
                msg = msg.Replace("}", "}}");
                switch (level)
                {
                    // ERROR and FATAL both reach Unity as LogType.Error, so the console shows them
                    // alike.
                    case Sylania.Diagnostics.ELogLevel.ERROR:
                    case Sylania.Diagnostics.ELogLevel.FATAL:
                        _baseHandler.LogFormat(LogType.Error, context, msg);
                        break;
                    case Sylania.Diagnostics.ELogLevel.WARN:
                        _baseHandler.LogFormat(LogType.Warning, context, msg);
                        break;
                    default:
                        _baseHandler.LogFormat(LogType.Log, context, msg);
                        break;
                }
            }
        }

        void WriteToBase(Sylania.Diagnostics.ELogLevel level, Object context, String mod, String cat, String fmt, params object[] values)
        {
            using(var temp = new TempString(this))
            {
                System.Text.StringBuilder sb = temp._sb;

                //
                // write category
                sb.Append('[');
                sb.Append(mod);
                sb.Append('/');
                sb.Append(cat);
                sb.Append("] ");
                // A null or empty fmt leaves only the prefix in the line.
                if (!string.IsNullOrEmpty(fmt))
                {
                    // The length is saved so that partial output from a failed AppendFormat can be
                    // cut off.
                    int start = sb.Length;
                    try
                    {
                        sb.AppendFormat(fmt, values);
                    }
                    catch (System.Exception e)
                    {
                        // A format that does not match its values is logged as it is, with the error.
                        sb.Length = start;
                        sb.Append(fmt).Append(" (").Append(e.Message).Append(')');
                    }
                }

                // write fmt
                String msg = sb.ToString();
                try
                {
                    // escape {}
                    msg = msg.Replace("{", "{{");
                    msg = msg.Replace("}", "}}");
                    switch (level)
                    {
                        case Sylania.Diagnostics.ELogLevel.ERROR:
                        case Sylania.Diagnostics.ELogLevel.FATAL:
                            _baseHandler.LogFormat(LogType.Error, context, msg);
                            break;
                        case Sylania.Diagnostics.ELogLevel.WARN:
                            _baseHandler.LogFormat(LogType.Warning, context, msg);
                            break;
                        default:
                            _baseHandler.LogFormat(LogType.Log, context, msg);
                            break;
                    }
                }
                catch (System.Exception)
                {
                    // A failure in the base handler is rethrown as a new exception whose message
                    // is the escaped line.
                    throw new System.Exception(msg);
                }
            }
        }

        void WriteToRemote(Sylania.Diagnostics.ELogLevel level, String mod, String cat, object text)
        {
            if (_tcp == null)
                    return;

            Serializer serializer = App.GetSerializer();
            if (serializer == null)
                return;
        }

        void WriteToRemote(Sylania.Diagnostics.ELogLevel level, String mod, String cat, String fmt, params object[] values)
        {
            if (_tcp == null)
                return;

            Serializer serializer = App.GetSerializer();
            if (serializer == null)
                return;
        }
    #endregion

    #region ILogHandler
        [SLua.DoNotToLua]
        public void LogFormat(LogType logType, Object context, string format, params object[] args)
        {
            // Unity's format and arguments are formatted here, so the saved handler receives text
            // that is already formatted and escaped.
            Sylania.Diagnostics.ELogLevel level = Type2Level(logType);
            if (_level <= level)
            {
                WriteToBase(level, context, "Unity", "Debug", format, args);
                WriteToRemote(level, "Unity", "Debug", format, args);
            }
        }

        [SLua.DoNotToLua]
        public void LogException(System.Exception exception, Object context)
        {
            // Exceptions always count as FATAL. Their text comes from the exception's ToString
            // through StringBuilder.Append.
            Sylania.Diagnostics.ELogLevel level = Sylania.Diagnostics.ELogLevel.FATAL;
            if (_level <= level)
            {
                WriteToBase(level, context, "Unity", "Debug", exception);
                WriteToRemote(level, "Unity", "Debug", exception);
            }
        }
    #endregion
    #endregion // Logger

    #region TempString
        /// <summary>
        /// 临时字符串
        /// </summary>
        public struct TempString : System.IDisposable
        {
            /// <summary>
            /// On the main thread the builder comes from the StringUtils pool and goes back to it
            /// in Dispose. Other threads get a new builder that is never pooled. Each TempString
            /// should be disposed exactly once, as the using blocks do.
            /// </summary>
            bool        _isMainThread;
            public System.Text.StringBuilder
                        _sb;

            public TempString(GameLogger logger)
            {
                if (System.Threading.Thread.CurrentThread.ManagedThreadId == logger._threadId)
                {
                    _isMainThread = true;
                    _sb = StringUtils.GetBuilder();
                }
                else
                {
                    _isMainThread = false;
                    _sb = new System.Text.StringBuilder();
                }
            }

            public string Format(string fmt, params object[] values)
            {
                if (!string.IsNullOrEmpty(fmt))
                {
                    try
                    {
                        _sb.AppendFormat(fmt, values);
                    }
                    catch (System.Exception ex)
                    {
                        // A failed format leaves any partial output, followed by a marker and the
                        // full exception text.
                        _sb.Append("!!FAIL TO APPEND!!");
                        _sb.Append(ex.ToString());
                    }
                }

                return _sb.ToString();
            }
            
            public override string ToString()
            {
                return _sb.ToString();
            }

            public void Dispose()
            {
                if (_isMainThread)
                {
                    StringUtils.Free(_sb);
                }
            }
        }
    #endregion
    }
}
