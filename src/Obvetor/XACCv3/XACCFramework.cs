/*
 * Holds one process-wide SimpleLogWriter in a static field; it stays null until a caller assigns
 * Logger, so readers must allow for null.
 */
using Obvetor.LogWriter;

namespace Obvetor.XACCv3
{
    public static class XACCFramework
    {
        #region static fields
        private static SimpleLogWriter logger = null;
        #endregion

        #region properties
        public static SimpleLogWriter Logger
        {
            get { return logger; }
            set { logger = value; }
        }
        #endregion
    }
}
