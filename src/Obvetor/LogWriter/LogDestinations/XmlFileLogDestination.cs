/*
 * Writes log entries to .xml files whose root is a logs element. A missing file is first created
 * with an XML declaration and an empty logs element. Each batch is turned into log elements built
 * on an in-memory document. Those elements are spliced into the file at byte level, overwriting
 * the closing root tag and writing a new one after the entries. Opening is tried up to three
 * times, and failures go to the Error event.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace Obvetor.LogWriter.LogDestinations
{
    /// <summary>
    /// Loguje logi w formacie Xml.
    /// Obsługuje 3 modele tworzenia pliku logów: 
    ///   Jeden długi plik - wszystkie wpisy w 1 pliku, jeden po drugim
    ///   Wiele plików - każdy wpis w osobnym pliku
    ///   Wiele plików z podkatalogami - wpisy w osobnych plikach, w podkatalogach geruowanych dla każdego dnia/miesiąca
    /// </summary>
    public class XmlFileLogDestination : AbstractFileLogDestination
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
            return "xml";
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
                XmlDocument outputFile = null;
                Exception tempException = null;
                // Up to three attempts, 100 ms apart, to prepare the file; the last exception
                // accompanies the batch in the Error report.
                while (outputFile == null && tries < 3)
                {
                    try
                    {
                        outputFile = GetXmlDocument(fileName);
                    }
                    catch (Exception ex)
                    {
                        tempException = ex;
                        outputFile = null;
                        tries++;
                        System.Threading.Thread.Sleep(100);
                    }

                }
                if (outputFile != null)
                {
                    Write(arrayToLog, outputFile, fileName);
                }
                else
                {
                    OnError(new LogErrorEventArgs(new LogDestinationException("Błąd w XmlFileLogDestination: " +
                                                                              " Nie udało się otworzyć pliku o nazwie: " +
                                                                              fileName, tempException), arrayToLog));
                }
            }
        }

        protected XmlDocument GetXmlDocument(string fileName)
        {
            var xmlDoc = new XmlDocument();
            // Only a missing file is created; an element with no content is written by
            // XmlTextWriter as the self-closing <logs />.
            if (!File.Exists(fileName))
            {
                using (XmlTextWriter writer = new XmlTextWriter(fileName, Encoding.UTF8))
                {
                    writer.Formatting = Formatting.Indented;
                    writer.WriteProcessingInstruction("xml", "version='1.0' encoding='UTF-8'");
                    writer.WriteStartElement("logs");
                    writer.WriteEndElement();
                    writer.Close();
                }
            }

            // The returned document comes from this constant, not from the file on disk; it only
            // supplies the root to which new log elements are attached before their OuterXml is
            // copied into the file.
            xmlDoc.LoadXml(@"<?xml version=""1.0"" encoding=""UTF-8""?>
                                <logs>
                                 </logs>");
            xmlDoc.PreserveWhitespace = true;
            return xmlDoc;
        }

        protected XmlElement Write(LogData logData, XmlDocument xmlDoc, XmlNode root)
        {
            // Each entry becomes one log element. Its attributes are source (One and PerDay only),
            // time, type, host IP and, when present, the group ID under the attribute name
            // groupIp. Description, message and attachment note become child elements only when
            // they are not empty.
            XmlElement xlo = xmlDoc.CreateElement("log");

            root.AppendChild(xlo);
            // The attachment is saved before the element is built, so its file exists by the time
            // the note naming it is written.
            string objattachment = SaveMyAttachment(logData);

            if (LogFileMultiplicity.One.Equals(FileMultiplicity) || LogFileMultiplicity.PerDay.Equals(FileMultiplicity))
            {
                xlo.SetAttribute("source", logData.Source);
            }

            xlo.SetAttribute("time", logData.Time.ToString("dd-MM-yyyy HH:mm:ss.fff"));
            xlo.SetAttribute("logDataType", logData.Type.ToString());
            xlo.SetAttribute("hostIp", logData.HostIp);
            if (!string.IsNullOrEmpty(logData.GroupId))
            {
                xlo.SetAttribute("groupIp", logData.GroupId);
            }

            if (logData.Desc.Length > 0)
            {
                XmlElement xde = xmlDoc.CreateElement("description");
                XmlText xte = xmlDoc.CreateTextNode(logData.Desc);
                xde.AppendChild(xte);
                xlo.AppendChild(xde);
            }

            if (logData.Msg.Length > 0)
            {
                XmlElement xme = xmlDoc.CreateElement("message");
                XmlText xte = xmlDoc.CreateTextNode(logData.Msg);
                xme.AppendChild(xte);
                xlo.AppendChild(xme);
            }

            if (!string.IsNullOrEmpty(objattachment))
            {
                XmlElement xme = xmlDoc.CreateElement("attachment");
                XmlText xte = xmlDoc.CreateTextNode(objattachment);
                xme.AppendChild(xte);
                xlo.AppendChild(xme);
            }

            return xlo;
        }

        protected void Write(LogData[] logDataArr, XmlDocument xmlDoc, string fileName)
        {
            //w kolejności od najstarszych
            XmlNode root = xmlDoc.DocumentElement;
            List<XmlNode> nodes = new List<XmlNode>();
            foreach (LogData logData in logDataArr)
            {
                XmlNode xlo = Write(logData, xmlDoc, root);
                nodes.Add(xlo);
            }
            WriteLogsToFile(nodes, fileName);
        }

        private void WriteLogsToFile(List<XmlNode> nodes, string fileName)
        {
            // An empty batch leaves the file untouched.
            if (nodes != null && nodes.Count > 0)
            {
                int tries = 0;
                FileStream fileStream = null;
                Exception tempException = null;
                while (fileStream == null && tries < 3)
                {
                    try
                    {
                        // FileMode.Open requires an existing file; GetXmlDocument has already
                        // created it if it was missing.
                        fileStream = new FileStream(fileName, FileMode.Open);
                    }
                    catch (Exception ex)
                    {
                        tempException = ex;
                        fileStream = null;
                        tries++;
                        System.Threading.Thread.Sleep(100);
                    }
                }
                if (fileStream != null)
                {
                    StringBuilder sb = new StringBuilder();
                    // A freshly created file is well under 60 bytes and ends in the 8-character
                    // <logs />. Seeking back 8 bytes overwrites it with an opening <logs> line, so
                    // the entries land inside a real start tag.
                    if (fileStream.Length < 60)
                    {
                        fileStream.Seek(-8, SeekOrigin.End);
                        sb.AppendLine("<logs>");
                    }

                    foreach (XmlNode node in nodes)
                    {
                        sb.Append(node.OuterXml);
                    }

                    sb.Append("</logs>");
                    byte[] myBytes = Encoding.UTF8.GetBytes(sb.ToString());

                    // In a file over 60 bytes, the last 7 bytes are the closing </logs> written by
                    // the previous batch. Seeking back 7 bytes replaces it, and the new text ends
                    // with its own closing tag.
                    if (fileStream.Length > 60)
                    {
                        fileStream.Seek(-7, SeekOrigin.End);
                    }
                    fileStream.Write(myBytes, 0, myBytes.Length);
                    fileStream.Flush();
                    fileStream.Close();
                    fileStream.Dispose();
                }
                else
                {
                    // A file that still cannot be opened after three attempts is reported without
                    // entries.
                    OnError(new LogErrorEventArgs(new LogDestinationException("Błąd w XmlFileLogDestination:  Nie udało się otworzyć pliku o nazwie: " +
                                                                              fileName, tempException), null));
                }
            }
        }
    }
}
