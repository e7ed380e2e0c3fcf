/*
 * Redirects Console.Out to a string to capture what the Unity log target writes, and restores the
 * old writer in finally. With Target null, the first Debug call prints nothing. Once
 * UnityLogTarget is set, each line shows a prefix, the level name (Warn for warnings), the class
 * name in brackets and the formatted message.
 */
using System;
using System.IO;
using UnityEngine;
using Wellelor.Play.Log;
using Wellelor.Play.Log.Target.Unity;
using Xunit;

namespace Pelleria.Tests
{
    public class LogTests
    {
        [Fact]
        public void LoggerWritesThroughUnityLogTargetWithLevelAndModule()
        {
            ILog log = LogFactorySingleton.Create(typeof(LogTests));
            StringWriter console = new StringWriter();
            TextWriter old = Console.Out;
            Console.SetOut(console);
            try
            {
                LogFactorySingleton.Target = null;
                log.Debug("nothing {0}", 1);
                LogFactorySingleton.Target = new UnityLogTarget();
                log.Debug("hello {0}", "world");
                log.Warning("careful");
            }
            finally
            {
                Console.SetOut(old);
            }
            // Carriage returns are stripped so the comparison holds with either line ending.
            Assert.Equal("Log: Debug: [LogTests] hello world\nWarning: Warn: [LogTests] careful\n", console.ToString().Replace("\r", ""));
            Assert.Equal("Error", LogLevelName.Name(LogLevel.Error));
        }
    }
}
