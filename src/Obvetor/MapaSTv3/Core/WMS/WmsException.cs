using System;


namespace Obvetor.MapaSTv3.Core.WMS
{
    /// <summary>
    /// Base class for all WmsClient-defined exceptions.
    /// </summary>
    public abstract class WmsException : ApplicationException
    {        
        /// <summary>
        /// Creates a new instance of WmsException class.
        /// </summary>
        public WmsException()
            : base()
        {
        }

        /// <summary>
        /// Creates a new instance of WmsException class with a specified error message.
        /// </summary>
        /// <param name="message">Message describing the error.</param>
        public WmsException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Creates a new instance of WmsException class with an error message and a reference to
        /// the inner exception that was the cause of this exception.
        /// </summary>
        /// <param name="message">Message describing the error.</param>
        /// <param name="innerException">The exception that is the cause of the current exception. If InnerException
        /// is not a null reference, the current exception is raised in a catch block that handles the inner
        /// exception.</param>
        public WmsException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
