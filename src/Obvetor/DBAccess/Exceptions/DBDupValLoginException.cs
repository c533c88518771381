/*
 * Declares an application exception with no fields of its own; its constructors only pass an
 * optional message and inner exception on to ApplicationException.
 */
using System;

namespace Obvetor.DBAccess.Exceptions
{

	public class DBDupValLoginException : ApplicationException
    {
        #region Constructors

        public DBDupValLoginException()
        {}

        public DBDupValLoginException(string message)
            : base(message)
        {}

        public DBDupValLoginException(string message, Exception innerException)
            : base(message, innerException)
        {}

        #endregion
    }
}
