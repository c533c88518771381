using System;

namespace Obvetor.XACCv3.Exceptions
{
    /// <summary>
    /// A received frame that could not be decoded; XACC keeps the connection open for it.
    /// </summary>
    public class BadFrameException : ApplicationException
    {
        public BadFrameException() { }
        public BadFrameException(string message) : base(message) { }
        public BadFrameException(string message, Exception innerException) : base(message, innerException) { }
    }
}
