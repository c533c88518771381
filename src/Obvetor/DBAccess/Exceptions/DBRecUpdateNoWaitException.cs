/*
 * Declares a stateless application exception whose constructors hand an optional message and inner
 * exception to ApplicationException.
 */
using System;
using Obvetor.DBAccess.Exceptions;

namespace Obvetor.DBAccess.Exceptions
{
	public class DBRecUpdateNoWaitException:ApplicationException
	{
		public DBRecUpdateNoWaitException()
		{}

        public DBRecUpdateNoWaitException(string message): base(message)
		{}

        public DBRecUpdateNoWaitException(string message,Exception innerException): base(message,innerException)
		{}
	}
}
