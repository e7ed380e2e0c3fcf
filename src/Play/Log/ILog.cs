/*
 * Logs debug and warning messages from a format string and arguments.
 */
namespace Wellelor.Play.Log
{
    public interface ILog
    {
        void Debug(string format, params object[] args);

        void Warning(string format, params object[] args);
    }
}
