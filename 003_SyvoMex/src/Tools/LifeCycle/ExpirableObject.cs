/*
 * Marks an object as expired once its lifespan passes, using a one-shot timer whose Elapsed
 * handler sets IsExpired on a thread-pool thread. Subclasses call RefreshExpirationTimer to clear
 * the flag and restart the full countdown. DisposeAsync detaches and drops the timer, after which
 * a refresh only clears the flag.
 */
using System;
using System.Threading.Tasks;
using System.Timers;

namespace SyvoMex.Tools.LifeCycle
{
    public class ExpirableObject
    {
        private System.Timers.Timer m_ExpirationTimer;
        public bool IsExpired { private set; get; }
        public TimeSpan Lifespan { get; } = TimeSpan.MaxValue;

        public ExpirableObject(TimeSpan lifespan)
        {
            Lifespan = lifespan;

            // The interval must be above zero and at most Int32.MaxValue milliseconds, or Timer
            // throws.
            m_ExpirationTimer = new Timer() { AutoReset = false, Interval = lifespan.TotalMilliseconds };
            m_ExpirationTimer.Elapsed += IsExpiredEventHandler;
            m_ExpirationTimer.Start();
        }

        private void IsExpiredEventHandler(object sender, ElapsedEventArgs e)
        {
            IsExpired = true;
        }

        protected void RefreshExpirationTimer()
        {
            IsExpired = false;
            if (m_ExpirationTimer != null)
            {
                m_ExpirationTimer.Stop();
                m_ExpirationTimer.Start();
            }
        }

        public virtual Task DisposeAsync()
        {
            m_ExpirationTimer.Elapsed -= IsExpiredEventHandler;
            m_ExpirationTimer.Dispose();
            m_ExpirationTimer = null;
            return Task.CompletedTask;
        }
    }
}
