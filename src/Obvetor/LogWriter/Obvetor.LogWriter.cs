/*
 * Declares a serializable exception type carrying an optional message and wrapped cause.
 */
namespace Obvetor.LogWriter {
    [System.Serializable]
    public class LogDestinationException : System.Exception {
        public LogDestinationException() {
        }
        public LogDestinationException(string message) : base(message) {
        }
        /// <summary>
        /// Keeps the underlying failure available through InnerException for callers.
        /// </summary>
        public LogDestinationException(string message, System.Exception innerException) : base(message, innerException) {
        }
    }
}
