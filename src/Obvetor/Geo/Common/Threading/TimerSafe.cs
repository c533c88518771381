using System;
using System.Threading;

namespace Obvetor.Geo.Common.Threading
{
    /// <summary>
    /// A named timer whose Tick is raised in the synchronization context of the thread that made
    /// it (a form's GUI thread, for instance) and never overlaps: a tick due while the last one is
    /// still running is skipped. While Suspended, ticks are skipped too. An interval of zero or
    /// less does not tick.
    /// </summary>
    public class TimerSafe : IDisposable
    {
        private readonly String name;
        private readonly SynchronizationContext context;
        private readonly Timer timer;
        private readonly object syncRoot = new object();
        private Int32 interval;
        private Boolean enabled;
        private Boolean suspended;
        private Boolean ticking;
        private Boolean disposed;
        private Int64 tickCount;

        public TimerSafe(String name, Int32 interval)
        {
            this.name = name;
            this.interval = interval;
            this.context = SynchronizationContext.Current;
            this.timer = new Timer(OnTimer, null, Timeout.Infinite, Timeout.Infinite);
        }

        public event EventHandler Tick;

        public String Name
        {
            get { return name; }
        }

        /// <summary>
        /// Milliseconds between ticks; a change restarts the count of a running timer.
        /// </summary>
        public Int32 Interval
        {
            get { return interval; }
            set
            {
                lock (syncRoot)
                {
                    interval = value;
                    Restart();
                }
            }
        }

        public Boolean Enabled
        {
            get { return enabled; }
            set
            {
                lock (syncRoot)
                {
                    enabled = value;
                    Restart();
                }
            }
        }

        public Boolean Suspended
        {
            get { return suspended; }
            set { suspended = value; }
        }

        /// <summary>
        /// How many times Tick has been raised.
        /// </summary>
        public Int64 TickCount
        {
            get { return Interlocked.Read(ref tickCount); }
        }

        public void Dispose()
        {
            lock (syncRoot)
            {
                disposed = true;
                enabled = false;
                timer.Dispose();
            }
        }

        private void Restart()
        {
            if (disposed)
            {
                return;
            }
            if (enabled && interval > 0)
            {
                timer.Change(interval, interval);
            }
            else
            {
                timer.Change(Timeout.Infinite, Timeout.Infinite);
            }
        }

        private void OnTimer(object state)
        {
            lock (syncRoot)
            {
                if (!enabled || suspended || ticking || disposed)
                {
                    return;
                }
                ticking = true;
            }
            if (context != null)
            {
                context.Post(item => RaiseTick(), null);
            }
            else
            {
                RaiseTick();
            }
        }

        private void RaiseTick()
        {
            try
            {
                if (enabled && !disposed)
                {
                    Interlocked.Increment(ref tickCount);
                    EventHandler handler = Tick;
                    if (handler != null)
                    {
                        handler(this, EventArgs.Empty);
                    }
                }
            }
            finally
            {
                ticking = false;
            }
        }
    }
}
