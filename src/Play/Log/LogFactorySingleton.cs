using System;
using Wellelor.Play.Log.Target;

namespace Wellelor.Play.Log
{
    /// <summary>
    /// Loggers are created in static fields, before the program sets the target, so each one
    /// looks the target up when it logs. Nothing is written while there is no target.
    /// </summary>
    public static class LogFactorySingleton
    {
        public static ILogTarget Target { get; set; }

        public static ILog Create(Type type)
        {
            return new Log(type.Name);
        }

        private class Log : ILog
        {
            private readonly string module;

            public Log(string module)
            {
                this.module = module;
            }

            public void Debug(string format, params object[] args)
            {
                Write(LogLevel.Debug, format, args);
            }

            public void Warning(string format, params object[] args)
            {
                Write(LogLevel.Warn, format, args);
            }

            private void Write(LogLevel level, string format, object[] args)
            {
                ILogTarget target = Target;
                if (target == null)
                    return;
                target.Log(level, module, args == null || args.Length == 0 ? format : string.Format(format, args));
            }
        }
    }
}
