using System.Collections.Generic;

namespace Obvetor.LogWriter
{
    /// <summary>
    /// Every log output class (or you can say - log destination) must
    /// implement this interface to work correctly.
    /// </summary>
    public interface ILogDestination
    {
        /// <summary>
        /// Event is fired whenever the logger (destination class for logs) encounters
        /// any type of an error. In order not to loose message causing the error object
        /// LogData (that is the argument of the error event) contains arrived log data.
        /// </summary>
        event LogErrorEventHandler Error;

        /// <summary>
        /// The parameters come from configuration; each destination reads its own keys.
        /// </summary>
        void Create(Dictionary<string, string> parameters);
        void Log(LogData logData);
        void Destroy();
        /// <summary>
        /// This is the timed variant of Destroy.
        /// </summary>
        void Destroy(int timeout);
        /// <summary>
        /// Returns the number of entries still waiting in the queue.
        /// </summary>
        int GetQueueLength();
    }
}
