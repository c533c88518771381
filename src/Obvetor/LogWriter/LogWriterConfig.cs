/*
 * Reads an XML logging config into destination objects and a minimum log level. Each
 * /logWriter/destinations/destination element's class attribute and param children go to
 * ParseDestination, which builds the destination and calls Create on it.
 * /logWriter/config/loglevel then sets the level. Parsing errors are not caught, so a bad file
 * reaches the caller as an exception and no list is returned.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Obvetor.LogWriter.LogDestinations;

namespace Obvetor.LogWriter
{
    public class LogWriterConfig
    {
        public static List<ILogDestination> ParseDestinations(string configFilePath, ref LogDataType logDataLevel, ParseDestinationHandler parseDestinationHandler )
        {
            List<ILogDestination> dests = new List<ILogDestination>();
            
            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the file are not fetched.
            doc.XmlResolver = null;
            doc.Load(configFilePath);
            
            XmlElement root = doc.DocumentElement;

            // The XPath is absolute, so a root element other than logWriter yields no
            // destinations.
            foreach ( XmlNode xmlNode in root.SelectNodes("/logWriter/destinations/destination") )
            {
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                // A missing class, name or value attribute makes the indexer return null, and the
                // .Value access then throws.
                string className = xmlNode.Attributes["class"].Value;

                foreach ( XmlNode paramNode in xmlNode.ChildNodes )
                {
                    if ("param".Equals(paramNode.Name))
                    {
                        string paramName = paramNode.Attributes["name"].Value;
                        string paramValue = paramNode.Attributes["value"].Value; 

                        // A repeated param name throws from Dictionary.Add.
                        parameters.Add( paramName, paramValue );
                    }
                }

                // Destinations are created in file order, before the level is read.
                dests.Add(ParseDestination( className, parameters, parseDestinationHandler ));
            }

            foreach (XmlNode xmlNode in root.SelectNodes("/logWriter/config"))
            {
                foreach ( XmlNode cnode in xmlNode.ChildNodes )
                {
                    if ( "loglevel".Equals(cnode.Name))
                    {
                        string logLevel = cnode.Attributes["level"].Value;
                        // Names match exactly and case-sensitively. An unknown name leaves the
                        // level unchanged, and with several loglevel elements the last match wins.
                        if ( "Trace".Equals(logLevel) )
                        {
                            logDataLevel = LogDataType.Trace;
                        }
                        else if ("Debug".Equals(logLevel))
                        {
                            logDataLevel = LogDataType.Debug;
                        }
                        else if ("Error".Equals(logLevel))
                        {
                            logDataLevel = LogDataType.Error;
                        }
                        else if ("Info".Equals(logLevel))
                        {
                            logDataLevel = LogDataType.Info;
                        }
                        else if ("Warning".Equals(logLevel))
                        {
                            logDataLevel = LogDataType.Warning;
                        }
                        else if ("CriticalError".Equals(logLevel))
                        {
                            logDataLevel = LogDataType.CriticalError;
                        }
                    }
                }
            }

            return dests;
        }

        /// <summary>
        /// The four built-in class names are checked first, then the caller's handler. When neither
        /// yields an object, a ConsoleLogDestination is used, so an unknown class does not stop
        /// parsing. Create receives the same parameters in every case.
        /// </summary>
        private static ILogDestination ParseDestination(string className, Dictionary<string, string> parameters, ParseDestinationHandler parseDestinationHandler)
        {
            ILogDestination dest = null;
            if ("EventLogDestination".Equals(className))
            {
                dest = new EventLogDestination();
            }
            else if ("FileLogDestination".Equals(className))
            {
                dest = new FileLogDestination();
            }
            else if ("XmlFileLogDestination".Equals(className))
            {
                dest = new XmlFileLogDestination();
            }
            else if ("SocketLogDestination".Equals(className))
            {
                dest = new SocketLogDestination();
            }
            else
            {
                if ( parseDestinationHandler != null )
                {
                    dest = parseDestinationHandler( className, parameters );
                }
            }

            if (dest == null)
            {
                dest = new ConsoleLogDestination();
            }

            dest.Create( parameters );
            return dest;
        }

        /// <summary>
        /// Lets callers supply destinations for class names outside the built-in set; returning
        /// null selects the console fallback.
        /// </summary>
        public delegate ILogDestination ParseDestinationHandler(string className, Dictionary<string, string> parameters);
    }
}
