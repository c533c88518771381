/*
 * Exception type derived from ApplicationException, with the usual empty, message and
 * message-plus-cause constructors.
 */
using System;

namespace Obvetor.XACCv3.Exceptions
{
    public class PingServerException : System.ApplicationException
    {
        public PingServerException() { }
        public PingServerException(string message) : base(message) { }
        /// <summary>
        /// Keeps the causing exception available as InnerException.
        /// </summary>
        public PingServerException(string message, Exception innerException) : base(message, innerException) { }
    }
}
