namespace Sylania.Diagnostics
{
    /// <summary>
    /// Log levels in the order GameLogger filters them; DISABLE is only a threshold.
    /// </summary>
    public enum ELogLevel
    {
        INFO = 0,
        DEBUG = 1,
        WARN = 2,
        ERROR = 3,
        FATAL = 4,
        DISABLE = 5,
    }
}
