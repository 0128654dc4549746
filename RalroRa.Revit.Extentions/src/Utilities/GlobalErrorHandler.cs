using System;

namespace RalroRa.Revit.Extentions.Utilities
{
    /// <summary>
    /// Errors that escaped the tools: after one, the tools stop running commands.
    /// </summary>
    public static class GlobalErrorHandler
    {
        private static int _unhandledErrors;

        static GlobalErrorHandler()
        {
            AppDomain.CurrentDomain.UnhandledException += (sender, e) => _unhandledErrors++;
        }

        public static bool HaveGlobalErrors()
        {
            return _unhandledErrors > 0;
        }
    }
}
