// Stand-in for the engine's Debug log: messages go to standard output, errors to standard error.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        static string Text(object message) { return message == null ? "Null" : message.ToString(); }

        public static void Log(object message) { Console.Out.WriteLine(Text(message)); }

        public static void LogError(object message) { Console.Error.WriteLine(Text(message)); }
    }
}
