/*
 * Declares an application exception with no data of its own; the constructors just forward an
 * optional message and inner exception.
 */
using System;
using Obvetor.DBAccess.Exceptions;

namespace Obvetor.DBAccess.Exceptions
{
	public class DBRecInsertNoWaitException:ApplicationException
	{
		public DBRecInsertNoWaitException()
		{}

        public DBRecInsertNoWaitException(string message) : base(message)
		{}

        public DBRecInsertNoWaitException(string message,Exception innerException) : base(message,innerException)
		{}
	}
}
