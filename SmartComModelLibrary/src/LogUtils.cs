/*
 * Writes an error message to the System.Diagnostics trace listeners.
 */
using System.Diagnostics;

namespace SmartComModelLibrary
{
    public static class LogUtils
    {
        public static void Error(string message)
        {
            Trace.TraceError(message);
        }
    }
}
