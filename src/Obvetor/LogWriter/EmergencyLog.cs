/*
 * Fallback logger that SimpleLogWriter uses for errors reported by its destinations, appending
 * plain text to a per-day file in the temp directory. The single instance is created lazily and
 * reached through Instance. Each Log call opens the file, writes at the end and closes it, so no
 * handle or buffer is kept between calls. Any exception inside either Log method is swallowed.
 * SaveAttachment writes an attachment's bytes to a free file name in the same directory.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Obvetor.LogWriter
{
    sealed class EmergencyLog
    {
        /// <summary>
        /// The static field of a nested class is initialized only when Instance is first read, and
        /// the runtime runs that type initializer once even under concurrent access.
        /// </summary>
        class Nested
        {
            static internal readonly EmergencyLog Instance = new EmergencyLog();
        }

        private EmergencyLog()
        { }

        public static EmergencyLog Instance
        {
            get { return Nested.Instance; }
        }

        public void Log(LogData logData)
        {
            // Every failure, from opening the file to writing, is caught and ignored below, so the
            // entry is then lost without notice.
            try
            {
                string path = Path.GetTempPath();

                // One file per local calendar day, e.g. 20240115_MiderioEmergency.log;
                // OpenOrCreate keeps existing content so entries accumulate.
                FileStream file = File.Open(string.Format(CultureInfo.InvariantCulture, "{0}\\{1:yyyyMMdd}_MiderioEmergency.log", path, DateTime.Now),
                                            FileMode.OpenOrCreate);

                StringBuilder logText = new StringBuilder();

                // An empty file, new or truncated, first gets an Info entry with the same time,
                // source, group and host IP, recording its creation and host address.
                if (file.Length == 0)
                {
                    LogData ld = new LogData(LogDataType.Info, logData.Time, string.Empty, "Utworzenie pliku. Host IP: " + logData.HostIp,
                                             logData.Source, logData.GroupId, logData.HostIp);
                    logText.AppendLine(FormatMessage(ld, string.Empty));
                }

                logText.AppendLine(FormatMessage(logData, string.Empty));

                var encoding = new UTF8Encoding(true);
                var logTextBuf = encoding.GetBytes(logText.ToString());

                // OpenOrCreate leaves the position at the start, so without this seek the new
                // bytes would overwrite existing entries instead of appending.
                file.Seek(0, SeekOrigin.End);
                file.Write(logTextBuf, 0, logTextBuf.Length);
                file.Close();
            }
            catch (Exception)
            {}
        }

        /// <summary>
        /// Appends the exception's message, a blank line and its stack trace, without the ###
        /// header or timestamp that FormatMessage adds; inner exceptions are not walked here.
        /// </summary>
        public void Log(Exception e)
        {
            try
            {
                string path = Path.GetTempPath();

                FileStream file = File.Open(string.Format(CultureInfo.InvariantCulture, "{0}\\{1:yyyyMMdd}_MiderioEmergency.log", path, DateTime.Now),
                                            FileMode.OpenOrCreate);

                var logText = new StringBuilder();
                logText.AppendLine(e.Message);
                logText.Append(Environment.NewLine);
                logText.Append(e.StackTrace);
                
                var encoding = new UTF8Encoding(true);
                var logTextBuf = encoding.GetBytes(logText.ToString());

                file.Seek(0, SeekOrigin.End);
                file.Write(logTextBuf, 0, logTextBuf.Length);
                file.Close();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Builds one entry as a '### [dd-MM-yyyy HH:mm:ss.fff] - Type' header line, then Desc and
        /// Msg lines, then Host IP and attachment lines that appear only when their value is
        /// non-empty. The LogData overload of Log passes an empty attFilePath, so it writes no
        /// attachment line.
        /// </summary>
        private string FormatMessage(LogData logData, string attFilePath)
        {
            StringBuilder txtMsg = new StringBuilder("### ");
            txtMsg.Append(string.Format(CultureInfo.CurrentCulture,
                                        "[{0}]",
                                        logData.Time.ToString("dd-MM-yyyy HH:mm:ss.fff")));
            txtMsg.AppendLine(string.Format(CultureInfo.CurrentCulture, " - {0:f}", logData.Type.ToString()));
            txtMsg.AppendLine(logData.Desc);
            txtMsg.AppendLine(logData.Msg);
            if (!string.IsNullOrEmpty(logData.HostIp))
            {
                txtMsg.AppendLine(string.Format(CultureInfo.CurrentCulture, "Host IP: {0}", logData.HostIp));
            }
            if (!string.IsNullOrEmpty(attFilePath))
            {
                txtMsg.AppendLine(string.Format(CultureInfo.CurrentCulture, "Załącznik: {0}", attFilePath));
            }
            return txtMsg.ToString();
        }

        /// <summary>
        /// Looks for a free name in the temp directory: if name.ext exists it tries name(1).ext,
        /// name(2).ext and so on, so with report.txt and report(1).txt present the bytes go to
        /// report(2).txt. On a SecurityException it returns a readable message with the intended
        /// path in place of a path; other exceptions reach the caller.
        /// </summary>
        private string SaveAttachment(AttachmentData attachment)
        {
            string path = null;
            string file = string.Format(CultureInfo.InvariantCulture, "{0}.{1}", attachment.FileName, attachment.FileExtension);
            string absolutePath = null;

            try
            {
                path = Path.GetTempPath();
                int i = 1;
                absolutePath = string.Format(CultureInfo.InvariantCulture, "{0}{1}", path, file);
                while (File.Exists(absolutePath))
                {
                    file = string.Format(CultureInfo.InvariantCulture,
                        "{0}({2}).{1}",
                        attachment.FileName,
                        attachment.FileExtension, i++);
                    absolutePath = string.Format(CultureInfo.InvariantCulture, "{0}{1}", path, file);
                }

                using (FileStream fs = new FileStream(absolutePath, FileMode.Create))
                {
                    using (BinaryWriter w = new BinaryWriter(fs))
                    {
                        w.Write(attachment.Data);
                        w.Close();
                    }
                    fs.Close();
                }
            }
            catch (System.Security.SecurityException e)
            {
                absolutePath =
                    string.Format(
                        CultureInfo.CurrentCulture,
                        "--- Brak uprawnień do zapisu pliku: {0}{1} ---{2}{3}",
                        path, file,
                        Environment.NewLine, e.Message);
            }

            return absolutePath;
        }
    }
}
