/*
 * Defines an application exception that can carry a CurrentVersion and a CorrectVersion string,
 * letting a catcher report both values instead of parsing the message.
 */
using System;

namespace Obvetor.DBAccess.Exceptions
{

	public class DBWrongApplicationVersionException : ApplicationException
    {
        private string currentVersion;

        private string correctVersion;

        public DBWrongApplicationVersionException()
        {}

        public DBWrongApplicationVersionException(string message)
            : base(message)
        {}

        public DBWrongApplicationVersionException(string message, Exception innerException)
            : base(message, innerException)
        {}

        /// <summary>
        /// Arguments arrive correct version first and current version second; passing them the
        /// other way round swaps what the properties return. The other constructors leave both
        /// null.
        /// </summary>
        public DBWrongApplicationVersionException(string message, Exception innerException,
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
