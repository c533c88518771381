/*
 * Defines an application exception that can carry two version strings, CurrentVersion and
 * CorrectVersion, for a handler to compare or report.
 */
using System;

namespace Obvetor.DBAccess.Exceptions
{

	public class DBMeldChkWrongVersionException : ApplicationException
    {
        private string currentVersion;

        private string correctVersion;

        public DBMeldChkWrongVersionException()
        {}

        public DBMeldChkWrongVersionException(string message)
            : base(message)
        {}

        public DBMeldChkWrongVersionException(string message, Exception innerException)
            : base(message, innerException)
        {}

        /// <summary>
        /// The correct version comes before the current one in the parameter list, so swapping the
        /// arguments silently swaps the two properties; the other constructors leave both null.
        /// </summary>
        public DBMeldChkWrongVersionException(string message, Exception innerException,
                                              string correctVersion, string currentVersion)
            : base(message, innerException)
        {
            this.currentVersion = currentVersion;

            this.correctVersion = correctVersion;
        }

        public string CurrentVersion
        {
            get { return currentVersion; }
        }

        public string CorrectVersion
        {
            get { return correctVersion; }
        }
    }
}
