/*
 * Declares an application exception without fields of its own, so a catcher learns only its type,
 * message and optional inner exception.
 */
using System;

namespace Obvetor.DBAccess.Exceptions
{
    public class DBRwDisplayExistsException : ApplicationException
    {
        #region Constructors

        public DBRwDisplayExistsException()
        {}

        public DBRwDisplayExistsException(string message)
            : base(message)
        {}

        public DBRwDisplayExistsException(string message, Exception innerException)
            : base(message, innerException)
        {}

        #endregion
    }
}
