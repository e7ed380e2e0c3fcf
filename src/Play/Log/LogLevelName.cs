/*
 * Returns a LogLevel's declared member name, or null for undefined values.
 */
using System;

namespace Wellelor.Play.Log
{
    public static class LogLevelName
    {
        public static String Name(LogLevel value)
        {
            return Enum.GetName(typeof(LogLevel), value);
        }
    }
}
