// Stand-in for the Encore.Logger library: each error, with its type and exception, goes to standard error.
using System;

namespace Encore.Logger
{
    public static class Log
    {
        public static void LogError(string message, Type type)
        {
            LogError(message, null, type);
        }

        public static void LogError(string message, Exception exception, Type type)
        {
            Console.Error.WriteLine("ERROR [{0}] {1}{2}", type, message, exception == null ? string.Empty : Environment.NewLine + exception);
        }
    }
}
