/*
 * Writes log entries to .yaml files, each entry as its own YAML document introduced by ---. The
 * base class hands over one batch per file name, and Write opens the file with up to three
 * attempts under a lock. It then appends the formatted batch in one write. An empty file first
 * gets a synthetic Info entry recording its creation, and attachment notes follow their entry as a
 * _LogAtt block.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;

namespace Obvetor.LogWriter.LogDestinations
{
    /// <summary>
    /// Loguje logi w formacie Yaml.
    /// Obsługuje 3 modele tworzenia pliku logów: 
    ///   Jeden długi plik - wszystkie wpisy w 1 pliku, jeden po drugim
    ///   Wiele plików - każdy wpis w osobnym pliku
    ///   Wiele plików z podkatalogami - wpisy w osobnych plikach, w podkatalogach geruowanych dla każdego dnia/miesiąca
    /// </summary>
    public class YamlFileLogDestination : AbstractFileLogDestination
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
            return "yaml";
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
                int tries = 0;
                FileStream outputFile = null;
                Exception tempException = null;
                // Up to three attempts, 100 ms apart; after the last failure the batch and the
                // last exception go to the Error event.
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
                    OnError(new LogErrorEventArgs(new LogDestinationException("Błąd w YamlFileLogDestination: " +
                                                                              " Nie udało się otworzyć pliku o nazwie: " +
                                                                              fileName, tempException), arrayToLog));
                }
            }
        }

        protected void Write(LogData[] arrayToLog, FileStream outputFile)
        {
            var sb = new StringBuilder();
            // The creation entry copies time, source, group and host IP from the first entry of
            // the batch.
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
                string message = SaveMyAttachment(logData);
                if (!string.IsNullOrEmpty(message))
                {
                    // The attachment note goes into a literal block scalar, indented two spaces
                    // under _LogAtt.
                    sb.AppendLine("_LogAtt:  |-");
                    sb.AppendLine(string.Format(CultureInfo.CurrentCulture, "  {0}", message));
                }

            }
            UTF8Encoding uTF8Encoding = new UTF8Encoding(true);
            byte[] bytes = uTF8Encoding.GetBytes(sb.ToString());
            // Appends after existing content; the stream is closed here and must not be reused by
            // the caller.
            outputFile.Seek(0, SeekOrigin.End);
            outputFile.Write(bytes, 0, bytes.Length);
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
            var sb = new StringBuilder();
            sb.AppendLine(@"---");
            // The time is written in the round-trip format o inside double quotes, so it stays a
            // single quoted scalar.
            sb.AppendLine(string.Format(CultureInfo.CurrentCulture, @"_LogDate: {0}{1}{0}", "\"", logData.Time.ToString("o")));

            // _LogSrc is written only for One and PerDay, not for Multi.
            if (LogFileMultiplicity.One.Equals(FileMultiplicity) || LogFileMultiplicity.PerDay.Equals(FileMultiplicity))
            {
                sb.AppendLine(string.Format(CultureInfo.CurrentCulture, @"_LogSrc:  {0}", logData.Source));
            }
            sb.AppendLine(string.Format(CultureInfo.CurrentCulture, @"_LogType: {0:f}", logData.Type.ToString()));

            if (!string.IsNullOrEmpty(logData.GroupId))
            {
                sb.AppendLine(string.Format(CultureInfo.CurrentCulture, @"_LogGrp:  {0}", logData.GroupId));
            }

            if (!string.IsNullOrEmpty(logData.Desc))
            {
                // Preformatted text is copied unchanged and without a key, so it must already be
                // valid YAML lines.
                if (logData.PreFormatted)
                    sb.AppendLine(logData.Desc);
                else
                {
                    sb.AppendLine(@"_LogDesc:  |-");
                    // Line endings are first normalized to \n, and each one is then replaced by a
                    // newline plus two spaces, so every line stays inside the |- block, which
                    // keeps inner breaks and drops the final one. For example, a\r\nb becomes two
                    // lines: two spaces then a, and two spaces then b.
                    sb.AppendLine(string.Format(CultureInfo.CurrentCulture, @"  {0}", logData.Desc.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", Environment.NewLine + "  ")));
                }
            }

            if (!string.IsNullOrEmpty(logData.Msg))
            {
                if (logData.PreFormatted)
                    sb.AppendLine(logData.Msg);
                else
                {
                    sb.AppendLine(@"_LogMsg:  |-");
                    // Uses the same block-scalar indentation as the description.
                    sb.AppendLine(string.Format(CultureInfo.CurrentCulture, @"  {0}", logData.Msg.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", Environment.NewLine + "  ")));
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// OpenOrCreate creates a missing file with zero length, which makes Write add the creation
        /// entry.
        /// </summary>
        protected FileStream GetFileStream(string fileName)
        {
            return File.Open(fileName, FileMode.OpenOrCreate);
        }
    }
}
