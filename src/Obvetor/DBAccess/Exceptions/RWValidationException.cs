/*
 * Declares an application exception carrying no data beyond its message and optional inner
 * exception, both handed straight to ApplicationException.
 */
using System;

namespace Obvetor.DBAccess.Exceptions
{

	public class RWValidationException : ApplicationException
    {
        public RWValidationException()
        {}

        public RWValidationException(string message)
            : base(message)
        {}

        public RWValidationException(string message, Exception innerException)
            : base(message, innerException)
        {}
    }
}
