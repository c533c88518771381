/*
 * Converts frame data objects to and from XML strings with XmlSerializer, building a new
 * serializer on each call. Frames call it from SerializeFrameData and DeserializeFrameData, and
 * XFrameUtil then encodes the string as UTF-8.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Obvetor.XACCv3.Frames
{
    /// <summary>
    /// XML (de)serialisation of frame data with XmlSerializer.
    /// </summary>
    public static class XMLSerializationUtility
    {
        public static string SerializeObject<T>(T obj)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            // The XML declaration is left out, so the string starts at the root element.
            XmlWriterSettings settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false), OmitXmlDeclaration = true };
            using (StringWriter text = new StringWriter())
            using (XmlWriter writer = XmlWriter.Create(text, settings))
            {
                serializer.Serialize(writer, obj);
                // The writer is flushed before the StringWriter is read, so all written XML is in
                // the string.
                writer.Flush();
                return text.ToString();
            }
        }

        public static T DeserializeObject<T>(string xml)
        {
            if (string.IsNullOrEmpty(xml)) return default(T); // nothing saved yet (the callers then keep their defaults)
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (StringReader reader = new StringReader(xml))
            {
                return (T)serializer.Deserialize(reader);
            }
        }
    }
}
