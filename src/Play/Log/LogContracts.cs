/*
 * Declares per-name log level configuration, a factory that creates named logs, and the ordered
 * levels.
 */
namespace Wellelor.Play.Log
{
    public interface ILogConfig
    {
        LogLevel GetLogLevel(string name);

        void SetLogLevel(string name, LogLevel level);
    }

    public interface ILogFactory
    {
        ILog Create(string name);
    }

    public enum LogLevel
    {
        /// <summary>
        /// Levels start at 1, so default(LogLevel), which is 0, matches no named level.
        /// </summary>
        Trace = 1,
        Debug = 2,
        Info = 3,
        Warn = 4,
        Error = 5,
    }
}
