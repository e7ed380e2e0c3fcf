/*
 * Sends log lines to the Unity console as the level name, the module in square brackets and then
 * the text.
 */
using Wellelor.Play.Log;
using UnityEngine;

namespace Wellelor.Play.Log.Target.Unity {

    public class UnityLogTarget : ILogTarget {

        public UnityLogTarget() { }

        void ILogTarget.Log(LogLevel level, string module, string output) {
            string message =
                string.Format("{0}: [{1}] {2}",
                              LogLevelName.Name(level), module, output);
            // Warn and Error use the console's warning and error calls; every other level goes
            // through Debug.Log.
            switch (level) {
                case LogLevel.Warn:
                    Debug.LogWarning(message);
                    break;
                case LogLevel.Error:
                    Debug.LogError(message);
                    break;
                default:
                    Debug.Log(message);
                    break;
            }
        }
    }
}
