/*
 * Defines a plain application exception with no extra data, built from nothing, from a message, or
 * from a message plus the exception that caused it.
 */
using System;

namespace Obvetor.DBAccess.Exceptions
{
    public class DBBsisCryptonymExistsException : ApplicationException
    {
        public DBBsisCryptonymExistsException()
        {}

        public DBBsisCryptonymExistsException(string message)
            : base(message)
        {}

        public DBBsisCryptonymExistsException(string message, Exception innerException)
            : base(message, innerException)
        {}
    }
}
