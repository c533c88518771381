/*
 * Queues log entries and forwards them on a background thread to every configured destination. Log
 * and the level helpers drop entries below LogDataTypeLevel, wrap plain messages in LogData with
 * DefaultSource, and enqueue them. The first accepted entry subscribes ErrorOccured to each
 * destination's Error event. Dispatch takes one entry at a time and hands it to all destinations
 * in list order, and errors reported by destinations are written to EmergencyLog. Destroy stops
 * the worker, unsubscribes and destroys the destinations.
 */
using System;
using System.Threading;

namespace Obvetor.LogWriter
{
    public class SimpleLogWriter : LogWriter, ISimpleLogWriter
    {
        private Thread queueThread;
        private bool initialized = false;
        /// <summary>
        /// Written by Destroy and read by the worker thread, hence volatile.
        /// </summary>
        private volatile bool continueThread = true;
        private LogDataQueue logQueue = new LogDataQueue();

        string defaultSource = string.Empty;

        public SimpleLogWriter()
        {
            // The worker starts before the overloaded constructor sets DefaultSource, which
            // Dispatch does not read. As a background thread it does not keep the process alive,
            // and entries still queued at exit are not delivered.
            queueThread = new Thread( Dispatch );
            queueThread.IsBackground = true;
            queueThread.Start();
        }

        public SimpleLogWriter(string defaultSource) : this()
        {
            DefaultSource = defaultSource;
        }

        public string DefaultSource
        {
            get { return defaultSource;  }
            set { defaultSource = value; }
        }
        
        public override void Log(LogData logData)
        {
            // Compares the enum's numeric values, so entries whose type number is below the level
            // are dropped.
            if ( (int)logData.Type >= (int)LogDataTypeLevel )
            {
                // Subscription happens once, on the first accepted entry; destinations added to
                // Destinations after that are not subscribed.
                if (!initialized)
                {
                    Initialize();
                }

                logQueue.Add(logData);
            }
        }

        public void Log(LogDataType dataType, string mesg)
        {
            if ( (int) dataType >= (int) LogDataTypeLevel )
            {
                SimpleLog(dataType, mesg, false);
            }
        }

        public void Log(LogDataType dataType, string mesg, bool preFormatted)
        {
            if ((int)dataType >= (int)LogDataTypeLevel)
            {
                SimpleLog(dataType, mesg, preFormatted);
            }
        }

        public void CriticalError(string mesg)
        {
            if ((int)LogDataType.CriticalError >= (int)LogDataTypeLevel)
            {
                SimpleLog(LogDataType.CriticalError, mesg, false);
            }
        }

        public void CriticalError(string mesg, bool preFormatted)
        {
            if ((int)LogDataType.CriticalError >= (int)LogDataTypeLevel)
            {
                SimpleLog(LogDataType.CriticalError, mesg, preFormatted);
            }
        }

        public void Error(string mesg)
        {
            if ((int) LogDataType.Error >= (int) LogDataTypeLevel)
            {
                SimpleLog(LogDataType.Error, mesg, false);
            }
        }

        public void Error(string mesg, bool preFormatted)
        {
            if ((int)LogDataType.Error >= (int)LogDataTypeLevel)
            {
                SimpleLog(LogDataType.Error, mesg, preFormatted);
            }
        }

        public void Error(Exception ex)
        {
            if ((int)LogDataType.Error >= (int)LogDataTypeLevel)
            {
                // Joins the message, a blank line, one line per Data entry with key and value
                // written back to back (key Id with value 5 gives Id5), then a blank line and the
                // stack trace; inner exceptions are not included.
                string mesg = ex.Message + System.Environment.NewLine + System.Environment.NewLine;
                foreach (object i in ex.Data.Keys)
                {
                    mesg += i.ToString() + Convert.ToString(ex.Data[i]) + System.Environment.NewLine;
                }
                mesg += System.Environment.NewLine + ex.StackTrace;
                
                SimpleLog(LogDataType.Error, mesg, false);
            }
        }

        public void Warning(string mesg)
        {
            if ((int) LogDataType.Warning >= (int) LogDataTypeLevel)
            {
                SimpleLog(LogDataType.Warning, mesg, false);
            }
        }

        public void Warning(string mesg, bool preFormatted)
        {
            if ((int)LogDataType.Warning >= (int)LogDataTypeLevel)
            {
                SimpleLog(LogDataType.Warning, mesg, preFormatted);
            }
        }

        public void Info(string mesg)
        {
            if ((int) LogDataType.Info >= (int) LogDataTypeLevel)
            {
                SimpleLog(LogDataType.Info, mesg, false);
            }
        }

        public void Info(string mesg, bool preFormatted)
        {
            if ((int)LogDataType.Info >= (int)LogDataTypeLevel)
            {
                SimpleLog(LogDataType.Info, mesg, preFormatted);
            }
        }
    
        public void Debug(string mesg)
        {
            if ((int) LogDataType.Debug >= (int) LogDataTypeLevel)
            {
                SimpleLog(LogDataType.Debug, mesg, false);
            }
        }

        public void Debug(string mesg, bool preFormatted)
        {
            if ((int)LogDataType.Debug >= (int)LogDataTypeLevel)
            {
                SimpleLog(LogDataType.Debug, mesg, preFormatted);
            }
        }

        public void Trace(string mesg)
        {
            if ((int) LogDataType.Trace >= (int) LogDataTypeLevel)
            {
                SimpleLog(LogDataType.Trace, mesg, false);
            }
        }

        public void Trace(string mesg, bool preFormatted)
        {
            if ((int)LogDataType.Trace >= (int)LogDataTypeLevel)
            {
                SimpleLog(LogDataType.Trace, mesg, preFormatted);
            }
        }

        public void Destroy()
        {
            Destroy(0);
        }

        public void Destroy(int timeout)
        {
            // Clearing the flag ends Dispatch after its current pass and makes SimpleLog drop new
            // messages; entries left in this writer's queue are not handed to the destinations.
            continueThread = false;            

            foreach ( var dest in Destinations )
            {
                // Unsubscribing first means errors a destination raises while shutting down no
                // longer reach EmergencyLog.
                dest.Error -= ErrorOccured;
                dest.Destroy( timeout );
            }
        }

        private void Initialize()
        {
            foreach (var dest in Destinations)
            {
                dest.Error += ErrorOccured;
            }

            initialized = true;
        }

        /// <summary>
        /// Writes each non-null failed entry, then the exception and only its direct inner
        /// exception, to the emergency log.
        /// </summary>
        private void ErrorOccured(object sender, LogErrorEventArgs ea)
        {
            if ( ea != null )
            {
                if ( ea.SourceLogData != null )
                {
                    foreach ( var ld in ea.SourceLogData )
                    {
                        if (ld != null)
                        {
                            EmergencyLog.Instance.Log(ld);
                        }
                    }
                }
                if ( ea.SourceException != null )
                {
                    EmergencyLog.Instance.Log(ea.SourceException);
                    if (ea.SourceException.InnerException != null)
                    {
                        EmergencyLog.Instance.Log(ea.SourceException.InnerException);
                    }
                }
            }
        }

        private void Dispatch()
        {
            while (continueThread)
            {
                LogData ld = null;
                // One entry is handed over per pass. An empty queue leads to a 100 ms sleep, so an
                // entry that arrives while the worker is idle can wait up to that long.
                if (logQueue.Count > 0 && (ld = logQueue.Get()) != null)
                {
                    foreach ( var d in Destinations )
                    {
                        // Each destination receives the same LogData object, in list order.
                        d.Log( ld );
                    }
                }
                else
                {
                    Thread.Sleep(100);
                }
            }
        }

        private void SimpleLog(LogDataType logType, string mesg, bool preFormatted)
        {
            // After Destroy these helpers build nothing. Every new LogData here runs the DNS host
            // lookup and then goes through Log, which checks the level again.
            if (continueThread)
            {
                LogData logData = new LogData( logType, DateTime.Now,
                                               string.Empty, mesg,
                                               DefaultSource, preFormatted );
                Log( logData );
            }
        }
    }
}
