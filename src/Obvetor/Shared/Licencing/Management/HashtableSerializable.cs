/*
 * Hashtable that writes and reads itself as XML: a ConfigParams element holding one param element
 * per entry, each with key and value child elements. Entries are written as ToString text, so
 * after reading back every key and value is a string.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;

namespace Obvetor.Shared.Licencing.Management
{
    /// <summary>
    ///  Hashtable z obsługą serializacji XML
    /// </summary>
    public class HashtableSerializable : Hashtable, IXmlSerializable
    {
        #region IXmlSerializable Members

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("ConfigParams");
            foreach (DictionaryEntry entry in this)
            {
                writer.WriteStartElement("param");
                writer.WriteElementString("key", entry.Key.ToString());
                // A null value makes ToString throw, so every entry needs a non-null value.
                writer.WriteElementString("value", entry.Value.ToString());
                writer.WriteEndElement();
            }
            
            writer.WriteEndElement();
        }

        public void ReadXml(XmlReader reader)
        {
            // Moves from the start tag of the enclosing element into its content; the final
            // ReadEndElement consumes that element's end tag.
            reader.Read();
            reader.MoveToContent();
            // An empty ConfigParams element has no end tag, so its end is read only when it was
            // not empty.
            bool isEmpty = reader.IsEmptyElement;
            reader.ReadStartElement("ConfigParams");
            reader.MoveToContent();
            while (!isEmpty && reader.NodeType != XmlNodeType.EndElement)
            {
                reader.ReadStartElement("param");
                String key = reader.ReadElementString("key");
                String value = reader.ReadElementString("value");
                reader.ReadEndElement();
                reader.MoveToContent();
                // Hashtable.Add throws ArgumentException on a duplicate key.
                this.Add(key, value);
            }
            if (!isEmpty)
                reader.ReadEndElement();
            reader.ReadEndElement();
        }
        #endregion
    }
}
