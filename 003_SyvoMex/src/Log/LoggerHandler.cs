/*
 * Creates its single instance lazily under a lock. That instance builds one Logger with the
 * parameterless constructor, and every caller of getInstance shares it.
 */
namespace SyvoMex.Log
{
    /// <summary>
    /// Process-wide singleton holding the Logger shared by the library.
    /// </summary>
    public class LoggerHandler
    {
        private static LoggerHandler m_Instance = null;
        private static readonly object m_SingletonLock = new object();

        public Logger Logger { get; } = new Logger();

        private LoggerHandler() { }

        public static LoggerHandler getInstance()
        {
            lock (m_SingletonLock)
            {
                if (m_Instance == null)
                {
                    m_Instance = new LoggerHandler();
                }
                return m_Instance;
            }
        }
    }
}
