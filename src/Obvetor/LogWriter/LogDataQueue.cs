/*
 * FIFO of log entries whose Add, Get, Peek and MoveToArray each run under one lock, with Get and
 * Peek returning null when the queue is empty.
 */
using System.Collections.Generic;

namespace Obvetor.LogWriter
{
    public class LogDataQueue
    {
        /// <summary>
        /// The lock is static, so every LogDataQueue instance serializes on this same object, not
        /// only on its own queue.
        /// </summary>
        static readonly object syncOperLock = new object();
        Queue<LogData> logQueue = new Queue<LogData>();

        public int Count
        {
            // Read without the lock, so the value may already be stale when the caller acts on it.
            get { return logQueue.Count; }
        }

        public void Add(LogData logData)
        {
            lock (syncOperLock)
            {
                logQueue.Enqueue(logData);
            }
        }

        public LogData Get()
        {
            lock (syncOperLock)
            {
                return logQueue.Count > 0 ? logQueue.Dequeue() : null;
            }
        }

        public LogData Peek()
        {
            lock (syncOperLock)
            {
                return logQueue.Count > 0 ? logQueue.Peek() : null;
            }
        }

        /// <summary>
        /// Copies and clears in one locked step, so no entry added concurrently is lost between the
        /// two.
        /// </summary>
        public LogData[] MoveToArray()
        {
            lock (syncOperLock)
            {
                LogData[] logDatas = logQueue.ToArray();
                logQueue.Clear();
                return logDatas;
            }
        }
    }
}
