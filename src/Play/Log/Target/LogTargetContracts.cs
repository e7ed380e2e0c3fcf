/*
 * Declares a log output sink that takes level, module and text, plus its factory.
 */
namespace Wellelor.Play.Log.Target
{
    public interface ILogTarget
    {
        void Log(LogLevel level, string module, string output);
    }

    public interface ILogTargetFactory
    {
        ILogTarget Create();
    }
}
