/*
 * ApplicationException subtype with the three standard constructors, each handing its message and
 * inner exception unchanged to the base class.
 */
using System;

namespace Obvetor.Shared.Licencing
{
    public class CertException : ApplicationException
    {
        public CertException() : base() { }

        public CertException(string message) : base(message) { }

        public CertException(string message, Exception innerException)
            : base(message, innerException) { }
    }

}
