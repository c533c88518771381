/*
 * Base for log writers that holds the list of destinations and the minimum severity and can fill
 * both from an XML config file; subclasses decide how Log delivers entries.
 */
using System.Collections.Generic;

namespace Obvetor.LogWriter
{
    public abstract class LogWriter
    {
        private List<ILogDestination> destinations = new List<ILogDestination>();
        private LogDataType logDataTypeLevel = LogDataType.Debug;

        public List<ILogDestination> Destinations
        {
            get { return destinations; }
            set { destinations = value; }
        }
        
        public LogDataType LogDataTypeLevel
        {
            get
            {
                return logDataTypeLevel;
            }
            set
            {
                logDataTypeLevel = value;
            }
        }

        public void AddDestination(ILogDestination destination)
        {
            Destinations.Add(destination);
        }

        /// <summary>
        /// Passes the level field by ref so the parser sets it directly, and appends the parsed
        /// destinations after any already added.
        /// </summary>
        public void ReadConfigFile( string path, LogWriterConfig.ParseDestinationHandler parseDestinationHandler)
        {
            List<ILogDestination> dests = LogWriterConfig.ParseDestinations( path, ref logDataTypeLevel, parseDestinationHandler );
            foreach (var dest in dests)
            {
                AddDestination(dest);
            }
        }

        public abstract void Log(LogData logData);
    }
}
