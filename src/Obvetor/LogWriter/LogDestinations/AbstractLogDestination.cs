using System;
using System.Collections.Generic;
using System.Threading;

namespace Obvetor.LogWriter.LogDestinations
{
    /// <summary>
    /// Base destination with its own queue; its worker keeps running while ContinueThread is true,
    /// set by the end time below.
    /// </summary>
    public abstract class AbstractLogDestination : ILogDestination
    {
        private Thread loggingThread;
        private LogDataQueue logQueue = new LogDataQueue();
        /// <summary>
        /// MaxValue means running with no deadline until Destroy is called.
        /// </summary>
        private DateTime loggingThreadEndTime = DateTime.MaxValue;
        /// <summary>
        /// Set by Destroy, so a worker paused between passes wakes to drain its queue.
        /// </summary>
        private readonly AutoResetEvent destroyRequested = new AutoResetEvent(false);
        
        public event LogErrorEventHandler Error;
        
        public bool ContinueThread
        {
            get { return loggingThreadEndTime > DateTime.Now; }
        }

        public Thread LoggingThread
        {
            get { return loggingThread; }
            set { loggingThread = value; }
        }
                
        public LogDataQueue LogQueue
        {
            get { return logQueue; }
        }
        
        public void Destroy()
        {
            Destroy(0);
        }

        /// <summary>
        /// Sets a deadline rather than stopping at once, and wakes the worker, giving it timeout
        /// milliseconds to drain its queue.
        /// </summary>
        public void Destroy(int timeout)
        {
            loggingThreadEndTime = DateTime.Now.AddMilliseconds( timeout );
            destroyRequested.Set();
        }

        /// <summary>
        /// The worker's pause between passes; Destroy ends it early.
        /// </summary>
        protected void Pause(int milliseconds)
        {
            destroyRequested.WaitOne(milliseconds);
        }

        public int GetQueueLength()
        {
            return LogQueue.Count;
        }

        public virtual void OnError(LogErrorEventArgs ea)
        {
            if (Error != null)
            {
                // Sender is always null, so handlers cannot tell which destination failed from
                // this argument.
                Error(null, ea);
            }
        }

        public abstract void Create(Dictionary<string, string> parameters);

        public abstract void Log(LogData logData);
    }
}
