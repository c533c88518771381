/*
 * Declares an application exception with no state of its own; each constructor only forwards its
 * arguments to ApplicationException.
 */
using System;
using Obvetor.DBAccess.Exceptions;

namespace Obvetor.DBAccess.Exceptions
{
	public class TimeCrashException:ApplicationException
	{
		public TimeCrashException()
		{
		}
        public TimeCrashException(string message): base(message)
		{
		}
        public TimeCrashException(string message, Exception innerException): base(message, innerException)
		{
		}
	}
}
