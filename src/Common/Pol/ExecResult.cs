/*
 * Holds the outcome of an operation as a success flag and a message, plus battery-save time bounds
 * of 10 to 60. A warning logger writes lines to standard error.
 */
namespace ZENTANIX.Pol
{
    public class ExecResult
    {
        public bool Result;
        public string Message;
    }

    public static class ParaRanges
    {
        public const int MAX_BATT_SAVE_TIME = 60;
        public const int MIN_BATT_SAVE_TIME = 10;
    }
}

namespace System.Core.Commons
{
    public static class Log
    {
        public static void Warn(string msg)
        {
            Console.Error.WriteLine("WARN " + msg);
        }

        public static void Warn(string msg, Exception ex)
        {
            // The exception is appended through its ToString, so its type and stack trace are
            // included.
            Warn(msg + " " + ex);
        }
    }
}
