/*
 * Writes log entries as plain text appended to .log files. The base class hands over one batch per
 * file name, and Write opens the file with up to three attempts under a lock. It then formats
 * every entry with FormatMessage, adds attachment notes and appends the text in one write. A file
 * that is empty when opened first gets a synthetic Info entry recording its creation.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;

namespace Obvetor.LogWriter.LogDestinations
{
    /// <summary>
    /// Loguje logi w formacie klasycznym - format plików .log
    /// Obsługuje 3 modele tworzenia pliku logów: 
    ///   Jeden długi plik - wszystkie wpisy w 1 pliku, jeden po drugim
    ///   Wiele plików - każdy wpis w osobnym pliku
    ///   Wiele plików z podkatalogami - wpisy w osobnych plikach, w podkatalogach geruowanych dla każdego dnia/miesiąca
    /// </summary>
    public class FileLogDestination : AbstractFileLogDestination
    {
        /// <summary>
        /// Serializes Write calls on this instance.
        /// </summary>
        private readonly object fileLock = new object();

        public override void Log(LogData logData)
        {
            base.Log(logData);
        }

        /// <summary>
        /// Zwraca rozszerzenie pliku dococowego.
        /// </summary>
        /// <returns>Standardowe rozszerzenie pliku</returns>
        protected override string GetFileExtension()
        {
            return "log";
        }

        /// <summary>
        /// Zapisuje logi do pliku.
        /// </summary>
        /// <param name="arrayToLog"></param>
        /// <param name="fileName"></param>
        protected override void Write(LogData[] arrayToLog, string fileName)
        {
            lock (fileLock)
            {
                // Up to three attempts, 100 ms apart; only the last exception is kept, and it is
                // passed to Error along with the unwritten batch.
                int tries = 0;
                FileStream outputFile = null;
                Exception tempException = null;
                while (outputFile == null && tries < 3)
                {
                    try
                    {
                        outputFile = GetFileStream(fileName);
                    }
                    catch (Exception ex)
                    {
                        tempException = ex;
                        outputFile = null;
                        tries++;
                        Thread.Sleep(100);
                    }
                }
                if (outputFile != null)
                {
                    Write(arrayToLog, outputFile);
                }
                else
                {
                    OnError(new LogErrorEventArgs(new LogDestinationException(@"Błąd w FileLogDestination:  Nie udało się otworzyć pliku o nazwie: " +
                                                                              fileName, tempException), arrayToLog));
                }
            }
        }

        protected void Write(LogData[] arrayToLog, FileStream outputFile)
        {
            var sb = new StringBuilder();
            // An empty file, whether just created by OpenOrCreate or already present with zero
            // length, gets a creation entry first; that entry copies time, source, group and host
            // IP from the first entry of the batch.
            if (outputFile.Length == 0 && arrayToLog.Length != 0)
            {
                LogData logData = new LogData(LogDataType.Info,
                                              arrayToLog[0].Time,
                                              string.Empty,
                                              "Utworzenie pliku. Host IP: " + arrayToLog[0].HostIp,
                                              arrayToLog[0].Source,
                                              arrayToLog[0].GroupId,
                                              arrayToLog[0].HostIp,
                                              false);
                sb.AppendLine(FormatMessage(logData));
            }

            foreach (LogData logData in arrayToLog)
            {
                sb.AppendLine(FormatMessage(logData));
                // Attachments are stored in separate files, and only the note naming the file goes
                // into the log text, on its own line after the entry.
                string message = SaveMyAttachment(logData);
                if (!string.IsNullOrEmpty(message))
                {
                    sb.AppendLine(message);
                }
            }
            UTF8Encoding uTF8Encoding = new UTF8Encoding(true);
            byte[] bytes = uTF8Encoding.GetBytes(sb.ToString());
            // Seeking to the end appends after existing content; OpenOrCreate leaves the stream at
            // the start, where writing would overwrite the file.
            outputFile.Seek(0, SeekOrigin.End);
            outputFile.Write(bytes, 0, bytes.Length);
            // The stream opened by Write(LogData[], string) is closed here, so callers must not
            // use it afterwards.
            outputFile.Close();
            outputFile.Dispose();
        }

        /// <summary>
        /// Sprawdza typ danych i wybiera odpowiednia metoda sformatowania wiadomości
        /// </summary>
        /// <param name="logData">Wiadomości do zformatowania</param>
        /// <returns>Wiadomość sformtowaną</returns>
        protected string FormatMessage(LogData logData)
        {
            // Produces a header such as ### [dd-MM-yyyy HH:mm:ss.fff] Source - Warning, then
            // description and message lines and an optional Group ID line. The caller's AppendLine
            // adds a blank line after each entry.
            var sb = new StringBuilder("### ");
            sb.Append(string.Format(CultureInfo.CurrentCulture, "[{0}]", logData.Time.ToString("dd-MM-yyyy HH:mm:ss.fff")));
            // The source appears only for One and PerDay, not for Multi.
            if (LogFileMultiplicity.One.Equals(FileMultiplicity) || LogFileMultiplicity.PerDay.Equals(FileMultiplicity))
            {
                sb.Append(string.Format(CultureInfo.CurrentCulture, " {0}", logData.Source));
            }
            sb.AppendLine(string.Format(CultureInfo.CurrentCulture, " - {0:f}", logData.Type.ToString()));
            sb.AppendLine(logData.Desc);
            sb.AppendLine(logData.Msg);

            if (!string.IsNullOrEmpty(logData.GroupId))
            {
                sb.AppendLine(string.Format(CultureInfo.CurrentCulture, "Group ID: {0}", logData.GroupId));
            }

            return sb.ToString();
        }

        protected FileStream GetFileStream(string fileName)
        {
            return File.Open(fileName, FileMode.OpenOrCreate);
        }
    }
}
