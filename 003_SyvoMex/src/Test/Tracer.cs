/*
 * Lazily creates one shared Tracer under a lock. Each report is written as a LogItem to
 * LoggerHandler's Logger, so test output goes wherever that logger writes.
 */
using SyvoMex.Log;
using System;
using System.Diagnostics;

namespace SyvoMex.Test
{
    /// <summary>
    /// Reports automated test runs to the shared logger.
    /// </summary>
    public class Tracer
    {
        private static Tracer m_Instance = null;
        private static readonly object m_SingletonLock = new object();

        public static Tracer getInstance()
        {
            lock (m_SingletonLock)
            {
                if (m_Instance == null)
                {
                    m_Instance = new Tracer();
                }
                return m_Instance;
            }
        }

        /// <summary>
        /// Only the short type name is logged, without its namespace.
        /// </summary>
        public void Report(Type type)
        {
            LoggerHandler.getInstance().Logger.add(new LogItem($"[{type.Name}] Testing", EnuLogLevel.Info));
        }

        /// <summary>
        /// A failure is logged as a warning, with the exception that caused it if any.
        /// </summary>
        public void ReportTestresult(string function, bool result, Exception e)
        {
            Logger logger = LoggerHandler.getInstance().Logger;
            // The text reads OK or KO depending on result. An exception, if there is one, goes
            // into a second, separate entry.
            logger.add(new LogItem($"[{function}] {(result ? "OK" : "KO")}", result ? EnuLogLevel.Info : EnuLogLevel.Warning));
            if (e != null)
            {
                // The wrapper names the function in the message and keeps e as its InnerException.
                logger.add(new LogItem(new Exception($"[{function}] EXCEPTION", e)));
            }
        }

        public void ReportTiming(Type type, Stopwatch sw)
        {
            // ElapsedMilliseconds is read at the moment of the call, so a stopwatch that is still
            // running reports the time elapsed so far.
            LoggerHandler.getInstance().Logger.add(new LogItem($"[{type.Name}] Done in {sw.ElapsedMilliseconds} ms", EnuLogLevel.Info));
        }
    }
}
