/*
 * Defines an application exception that can carry a DestinationOU string alongside its message and
 * inner exception.
 */
using System;

namespace Obvetor.DBAccess.Exceptions
{
    public class DBActiveTransferException : ApplicationException
    {
        private string destinationOU;

        public DBActiveTransferException()
        {}

        public DBActiveTransferException(string message)
            : base(message)
        {}

        public DBActiveTransferException(string message, Exception innerException)
            : base(message, innerException)
        {}

        /// <summary>
        /// Only this constructor sets DestinationOU; the other three leave it null, so a handler
        /// reading the property must allow for null.
        /// </summary>
        public DBActiveTransferException(string message, Exception innerException,
                                         string destinationOU)
            : base(message, innerException)
        {
            this.destinationOU = destinationOU;
        }

        public string DestinationOU
        {
            get { return destinationOU; }
        }
    }
}
