/*
 * Declares a data-free application exception whose three constructors forward an optional message
 * and inner exception to ApplicationException.
 */
using System;

namespace Obvetor.DBAccess.Exceptions
{

	public class DBCatValueException : ApplicationException
    {
        public DBCatValueException()
        {}

        public DBCatValueException(string message)
            : base(message)
        {}

        public DBCatValueException(string message, Exception innerException)
            : base(message, innerException)
        {}
    }
}
