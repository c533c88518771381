/*
 * Base for destinations that write log entries to files on a background thread. Create reads the
 * directory and multiplicity parameters, builds a LogFilenameResolver and a LogDispatcher, then
 * starts the thread; after a successful Create, Log only queues entries. Each pass of WriteToFile
 * drains the queue and lets the dispatcher group entries by the file name the resolver picks. Each
 * group then goes to the subclass's Write, which supplies the format together with
 * GetFileExtension. Subclasses can also call SaveMyAttachment to store an attachment in its own
 * file and get back a note naming that file.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;

namespace Obvetor.LogWriter.LogDestinations
{
    /// <summary>
    /// Abstackcyja dla klas logujących do plików.
    /// Obsługuje 3 modele tworzenia pliku logów: 
    ///   Jeden długi plik - wszystkie wpisy w 1 pliku, jeden po drugim
    ///   Wiele plików - każdy wpis w osobnym pliku
    ///   Wiele plików z podkatalogami - wpisy w osobnych plikach, w podkatalogach geruowanych dla każdego dnia/miesiąca
    /// </summary>
    public abstract class AbstractFileLogDestination : AbstractLogDestination
    {
        /// <summary>
        /// Built in Create and used from the logging thread; it must exist before StartThread runs,
        /// since WriteToFile uses it on its first pass.
        /// </summary>
        private LogDispatcher logDispatcher;

        private const string ParamMultiplicity = "multiplicity";
        private const string ParamDirectory = "directory";
        /// <summary>
        /// Guards SaveAttachment so that choosing a free attachment name and creating the file
        /// happen as one step within this instance.
        /// </summary>
        private readonly object lockAttFile = new object();
        private LogFileMultiplicity fileMultiplicity;
        private string directoryPath;
        /// <summary>
        /// Set only at the end of a successful Create; while it is false, Log rejects entries
        /// through the Error event.
        /// </summary>
        private bool isCreated;

        private LogFilenameResolver resolver;

        /// <summary>
        /// These four limits are passed to the resolver on every LogDispatcher.Add call and keep
        /// these defaults unless the matching optional parameter is given.
        /// </summary>
        private long maxFileSize = 0;
        private long maxDirSize = 0;
        private int fileAmount = 10;
        private int dayAmount = 30;

        /// <summary>
        /// Właściwość określająca w jaki sposób zapisuje się logi do pliku:
        /// LogFileMultiplicity.One - logi zapisywane w jednym pliku, w miare dopisywania, liniami
        /// LogFileMultiplicity.Multi - logi zapisywane: każde zdarzenie do osobnego pliku, z jednym zdarzeniem
        /// LogFileMultiplicity.PerDay - logi zapisywane: każde zdarzenie do pliku w dzień, czyli każdego dnia nowy plik, w formie liniowej,
        ///                             dopisywane wraz z trwaniem dnia
        /// </summary>
        public LogFileMultiplicity FileMultiplicity { get => fileMultiplicity; set => fileMultiplicity = value; }

        /// <summary>
        /// Właściwość ustalająca ścieżkę do katalogu, w którym maja być zapisywane pliki z logami
        /// </summary>
        public string DirectoryPath { get => directoryPath; set => directoryPath = value; }

        /// <summary>
        /// Metoda inicjalizuja zmienne.
        /// </summary>
        /// <param name="parameters">Parametry z pliku konfiguracyjnego</param>
        public override void Create(Dictionary<string, string> parameters)
        {
            // On missing or invalid parameters nothing is started: the Error event gets a null
            // entry list and isCreated stays false.
            if (!ReadParameters(parameters))
            {
                OnError(new LogErrorEventArgs(new LogDestinationException(@"Nie udało się utworzyć plikowego miejsca docelowego. Wywołaj metodę Create z
                            poprawnymi parametrami"), null));
                return;
            }

            // The resolver receives the subclass's file extension and this destination's Log
            // method as a callback.
            resolver = new LogFilenameResolver(fileMultiplicity, GetFileExtension(), Log);
            logDispatcher = new LogDispatcher(resolver);

            StartThread();
            isCreated = true;
        }

        public override void Log(LogData logData)
        {
            if (!isCreated)
            {
                OnError(new LogErrorEventArgs(new LogDestinationException(@"Nie utworzono plikowego miejsca docelowego. Wywołaj metodę Create z
                            odpowiednimi parametrami"), new[] { logData }));
                return;
            }
            // The entry is only queued here; it is written on the logging thread during a later
            // pass.
            LogQueue.Add(logData);
        }

        protected string GetFullPath(string filename)
        {
            // Joins the parts with a backslash, e.g. directory C:\logs and file a.log give
            // C:\logs\a.log.
            return string.Format(CultureInfo.InvariantCulture, "{0}\\{1}", directoryPath, filename);
        }

        /// <summary>
        /// Zapisuje załącznik w osobnym pliku o unikalnej nazwie.
        /// </summary>
        /// <param name="attachment">Dane do zapisania w pliku załącznika.</param>
        /// <returns>Nazwa pliku załącznika.</returns>
        protected string SaveAttachment(AttachmentData attachment)
        {
            lock (lockAttFile)
            {
                // The first candidate is the directory, the file name, a dot and the extension,
                // e.g. report and pdf give <dir>\report.pdf.
                string fileAttName = string.Format(CultureInfo.InvariantCulture, "{0}.{1}", Path.Combine(DirectoryPath, attachment.FileName), attachment.FileExtension);
                try
                {
                    int i = 1;
                    // While the name is taken, a counter is inserted before the extension:
                    // report(1).pdf, then report(2).pdf, until an unused name is found.
                    while (File.Exists(fileAttName))
                    {
                        //dodaj numerek do nazwy
                        fileAttName = string.Format(CultureInfo.InvariantCulture, "{0}({2}).{1}", Path.Combine(DirectoryPath, attachment.FileName), attachment.FileExtension, i++);
                    }

                    using (FileStream fileAtt = new FileStream(fileAttName, FileMode.Create))
                    {
                        using (var binWriter = new BinaryWriter(fileAtt))
                        {
                            binWriter.Write(attachment.Data);
                            binWriter.Close();
                        }

                        fileAtt.Close();
                    }
                    return fileAttName;
                }
                catch (Exception ex)
                {
                    // Any failure is reported through Error without entries, and the caller gets
                    // an empty string instead of a file name.
                    OnError(new LogErrorEventArgs(new LogDestinationException(@"Błąd w AbstractFileLogDestination:  Nie udało się zapisać pliku o nazwie: " +
                                                                              fileAttName, ex), null));
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Returns a one-line note naming the saved file when the entry is a LogDataAtt or derived
        /// from it, and an empty string for any other entry; writers use the empty string to skip
        /// the note.
        /// </summary>
        protected string SaveMyAttachment(LogData logData)
        {
            if (typeof(LogDataAtt).IsAssignableFrom(logData.GetType()))
            {
                var att = ((LogDataAtt)logData).Attachment;
                try
                {
                    var fileAtt = SaveAttachment(att);

                    return string.Format(CultureInfo.CurrentCulture, "Załącznik zapisano w pliku: {0}", fileAtt);
                }
                catch (IOException ex)
                {
                    return string.Format(CultureInfo.CurrentCulture, "Uwaga! Błąd załącznika: {0}", ex.Message);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Logging thread body. Each pass takes the whole queue at once, so entries that arrive
        /// during a pass wait for the next one, and within a file group entries keep queue order.
        /// GetLogArray empties each group as it is written.
        /// </summary>
        protected virtual void WriteToFile()
        {
            while (ContinueThread)
            {
                if (LogQueue.Count > 0)
                {
                    foreach (var log in LogQueue.MoveToArray())
                    {
                        // Each entry is routed by the file name the resolver returns for its time
                        // and source, so one pass can write several files.
                        logDispatcher.Add(log, maxFileSize, maxDirSize, fileAmount, dayAmount, directoryPath);
                    }

                    // After each pass the list entries are removed, so only file names with
                    // new entries are written on the next pass.
                    foreach (var logListWithFilename in logDispatcher.GetLogLists())
                    {
                        Write(logListWithFilename.GetLogArray(), logListWithFilename.LogFileName);
                    }
                    logDispatcher.GetLogLists().Clear();
                }
                // Pause(1000) runs after every pass, whether or not there was work, so files are
                // written in batches rather than once per entry.
                Pause(1000);
            }
        }

        private void StartThread()
        {
            LoggingThread = new Thread(WriteToFile);
            LoggingThread.Start();
        }

        /// <summary>
        /// Returns false when the directory or multiplicity key is missing or the directory
        /// resolves to nothing. The optional numeric keys are read with int.Parse, so a non-numeric
        /// value throws a FormatException out of Create.
        /// </summary>
        private bool ReadParameters(Dictionary<string, string> parameters)
        {
            if (parameters.Count < 2 || !parameters.ContainsKey(ParamDirectory) || !parameters.ContainsKey(ParamMultiplicity))
            {
                return false;
            }

            // GetDirectoryName drops the last path segment: C:\logs\app.log and C:\logs\ both give
            // C:\logs, while C:\logs gives C:\.
            directoryPath = Path.GetDirectoryName(parameters[ParamDirectory]);
            if (string.IsNullOrEmpty(directoryPath))
            {
                return false;
            }

            if (!Directory.Exists(directoryPath))
            {
                Directory.CreateDirectory(directoryPath);
            }

            // Matching is exact and case-sensitive: multi gives Multi, perDay gives PerDay, and
            // any other value, such as Multi or one, falls back to One.
            if ("multi".Equals(parameters[ParamMultiplicity]))
            {
                fileMultiplicity = LogFileMultiplicity.Multi;
            }
            else if ("perDay".Equals(parameters[ParamMultiplicity]))
            {
                fileMultiplicity = LogFileMultiplicity.PerDay;
            }
            else
            {
                fileMultiplicity = LogFileMultiplicity.One;
            }

            if (parameters.ContainsKey("fileAmount"))
            {
                fileAmount = int.Parse(parameters["fileAmount"]);
            }
            if (parameters.ContainsKey("dayAmount"))
            {
                dayAmount = int.Parse(parameters["dayAmount"]);
            }
            if (parameters.ContainsKey("maxFileSize"))
            {
                maxFileSize = int.Parse(parameters["maxFileSize"]);
            }
            if (parameters.ContainsKey("maxDirSize"))
            {
                maxDirSize = int.Parse(parameters["maxDirSize"]);
            }

            return true;
        }

        /// <summary>
        /// Holds one file name and the entries bound for it in the current pass; it starts with the
        /// entry that created it.
        /// </summary>
        private class LogDataArrayWithFilename
        {
            private string logFileName;
            private readonly List<LogData> logList = new List<LogData>();

            public LogDataArrayWithFilename(LogData logData, string filename)
            {
                logFileName = filename;
                logList.Add(logData);
            }

            public List<LogData> LogList => logList;

            public string LogFileName => logFileName;

            /// <summary>
            /// Returns a copy of the entries and clears the list, so a second call returns an empty
            /// array.
            /// </summary>
            public LogData[] GetLogArray()
            {
                LogData[] logData = logList.ToArray();
                logList.Clear();

                return logData;
            }

        }

        /// <summary>
        /// Groups entries by target file name, keeping groups in first-seen order; WriteToFile
        /// clears the group list after each pass.
        /// </summary>
        private class LogDispatcher
        {
            private LogFilenameResolver resolver;
            private readonly List<LogDataArrayWithFilename> logLists = new List<LogDataArrayWithFilename>();

            public LogDispatcher(LogFilenameResolver fileResolver)
            {
                resolver = fileResolver;
            }

            public void Add(LogData logData, long maxFileSize, long maxDirSize, int fileAmount, int dayAmount, string directory)
            {
                var fileName = resolver.GetFileName(logData.Time, logData.Source, maxFileSize, maxDirSize, fileAmount, dayAmount, directory);
                var logList = GetList(fileName);
                if (logList == null)
                {
                    logLists.Add(new LogDataArrayWithFilename(logData, fileName));
                }
                else
                {
                    logList.Add(logData);
                }
            }

            public List<LogDataArrayWithFilename> GetLogLists()
            {
                return logLists;
            }

            /// <summary>
            /// Linear search using ordinal, case-sensitive comparison; it returns null when no
            /// group has this exact name, and Add then starts a new group.
            /// </summary>
            private List<LogData> GetList(string filename)
            {
                for (var i = 0; i < logLists.Count; i++)
                {
                    if (logLists[i].LogFileName.Equals(filename))
                    {
                        return logLists[i].LogList;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Called once in Create to build the resolver; the shown subclasses return the extension
        /// without a leading dot, e.g. log.
        /// </summary>
        protected abstract string GetFileExtension();
        /// <summary>
        /// Receives one group, which holds every entry of the current pass bound for fileName in
        /// queue order; it runs on the logging thread.
        /// </summary>
        protected abstract void Write(LogData[] arrayToLog, string fileName);
    }
}
