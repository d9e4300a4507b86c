// Stand-in for the Unity engine's Debug console (UnityEngine); not the real engine.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Writes to standard error.
    /// </summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(Describe(message));
        }

        public static void LogWarning(object message)
        {
            Console.Error.WriteLine("Warning: " + Describe(message));
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine("Error: " + Describe(message));
        }

        private static string Describe(object message)
        {
            if (ReferenceEquals(message, null))
            {
                return "Null";
            }
            return message.ToString();
        }
    }
}
