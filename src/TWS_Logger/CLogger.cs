using System;

namespace TWS_Logger
{
    /// <summary>
    /// Journal of the TWS services: each message with its time and level, on standard error
    /// </summary>
    public static class CLogger
    {
        #region Methods

        public static void Info(string message)
        {
            Write("INFO", message);
        }

        public static void Error(string message)
        {
            Write("ERROR", message);
        }

        public static void Error(Exception e)
        {
            Error(e, false);
        }

        /// <param name="withStackTrace">writes the stack trace after the message</param>
        public static void Error(Exception e, bool withStackTrace)
        {
            Write("ERROR", withStackTrace ? e.ToString() : e.GetType().Name + ": " + e.Message);
        }

        private static void Write(string level, string message)
        {
            Console.Error.WriteLine("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}", DateTime.Now, level, message);
        }

        #endregion
    }
}
