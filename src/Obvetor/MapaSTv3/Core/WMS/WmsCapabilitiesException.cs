using System;

namespace Obvetor.MapaSTv3.Core.WMS
{
    /// <summary>
    /// The Exception that is thrown when a call to WmsLayer.GetCapabilities fails.
    /// </summary>
    public class WmsCapabilitiesException : WmsException
    {
        /// <summary>
        /// Creates a new instance of WmsCapabilitiesException class.
        /// </summary>
        public WmsCapabilitiesException()
            : base()
        {
        }

        /// <summary>
        /// Creates a new instance of WmsCapabilitiesException class with a specified error message.
        /// </summary>
        /// <param name="message">Message describing the error.</param>
        public WmsCapabilitiesException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Creates a new instance of WmsCapabilitiesException class with an error message and a reference to
        /// the inner exception that was the cause of this exception.
        /// </summary>
        /// <param name="message">Message describing the error.</param>
        /// <param name="innerException">The exception that is the cause of the current exception. If InnerException
        /// is not a null reference, the current exception is raised in a catch block that handles the inner
        /// exception.</param>
        public WmsCapabilitiesException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
