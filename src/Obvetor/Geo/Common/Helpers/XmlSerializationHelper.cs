/*
 * Converts objects, collections, dictionaries and colors to and from LINQ to XML elements, and
 * whole documents to and from text. Collections are written either as "item" child elements or as
 * one separator-joined text, and the readers also accept an "items" wrapper element. IXmlWritable
 * objects are tagged with "type" and "assembly" attributes. ReadXml later loads that assembly from
 * the startup directory, creates the type and lets the new object read its own element. A separate
 * pair of methods round-trips any object through XmlSerializer as UTF-8 text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Obvetor.Geo.Common.Framework;
using Obvetor.Geo.Common.Serialization;

namespace Obvetor.Geo.Common.Helpers
{
    public class XmlSerializationHelper
    {
        public static string DocumentToText(XDocument xmlDocument)
        {
            // With indentation off, the whole document becomes a single line of text.
            XmlWriterSettings settings = new XmlWriterSettings
            {
                Encoding = Encoding.Unicode,
                Indent = false,
                CloseOutput = true
            };
            return DocumentToText(xmlDocument, settings);
        }

        public static string DocumentToText(XDocument xmlDocument, XmlWriterSettings writerSettings)
        {
            using (StringWriter xmlText = new StringWriter())
            {
                using (XmlWriter xmlWriter = XmlWriter.Create(xmlText, writerSettings))
                {
                    xmlDocument.WriteTo(xmlWriter);
                    // Flush pushes buffered output into the StringWriter before its text is taken.
                    xmlWriter.Flush();
                    string result = xmlText.ToString();
                    xmlWriter.Close();
                    xmlText.Close();
                    return result;
                }
            }
        }

        /// <summary>
        /// The root gets the type and assembly attributes plus whatever the object writes, so
        /// Deserialize(XDocument) can rebuild it.
        /// </summary>
        public static XDocument Serialize(IXmlWritable serializableObject, string rootName)
        {
            XElement rootElement = new XElement(rootName);
            WriteXml(rootElement, serializableObject);
            return new XDocument(rootElement);
        }

        /// <summary>
        /// Each object becomes its own tagged "item" child of the root.
        /// </summary>
        public static XDocument Serialize(IEnumerable<IXmlWritable> serializableObjects, string rootName)
        {
            XElement rootElement = new XElement(rootName);
            WriteXml(rootElement, serializableObjects);
            return new XDocument(rootElement);
        }

        public static XDocument LoadDocument(Stream stream)
        {
            // Reads from the stream's current position, using the StreamReader's encoding
            // detection.
            return XDocument.Load(new StreamReader(stream));
        }

        public static XDocument LoadDocument(string text)
        {
            using (StringReader xmlText = new StringReader(text))
            {
                XDocument xDocument = XDocument.Load(xmlText);
                xmlText.Close();
                xmlText.Dispose();
                return xDocument;
            }
        }

        /// <summary>
        /// Fills an existing instance from the root, so no type or assembly attribute is needed.
        /// </summary>
        public static void Deserialize(IXmlReadable serializableObject, XDocument xmlDocument)
        {
            serializableObject.ReadXml(xmlDocument.Root);
        }

        /// <summary>
        /// Creates the instance named by the root's attributes through ReadXml with the out
        /// parameter.
        /// </summary>
        public static IXmlReadable Deserialize(XDocument xmlDocument)
        {
            IXmlReadable serializableObject;
            ReadXml(xmlDocument.Root, out serializableObject);
            return serializableObject;
        }

        /// <summary>
        /// Appends one created object for each "item" child of the root, or of an "items" wrapper
        /// under it.
        /// </summary>
        public static void Deserialize<ItemType>(IList<ItemType> collection, XDocument xmlDocument) where ItemType : IXmlReadable
        {
            ReadXml(xmlDocument.Root, collection);
        }

        #region simple types

        /// <summary>
        /// A null converter means ToString is used. A null collection adds no items in item mode,
        /// or sets empty text in separator mode, and a null element writes nothing.
        /// </summary>
        public static void WriteXml(XElement xmlElement, IEnumerable collection, Func<object, string> converter, string linearSeparator)
        {
            List<string> strings = new List<string>();
            if (collection != null)
            {
                foreach (object item in collection)
                {
                    strings.Add(converter != null ? converter(item) : item.ToString());
                }
            }
            if (xmlElement != null)
            {
                if (string.IsNullOrEmpty(linearSeparator))
                {
                    IEnumerable<XElement> elements = strings.Select(item => new XElement("item", item));
                    xmlElement.Add(elements);
                }
                else
                {
                    // Aggregate needs at least one string, hence the Any check. Values 1, 2, 3
                    // with separator ";" give "1;2;3". Setting Value replaces any existing content
                    // of the element.
                    string text = strings.Any() ? strings.Aggregate((item1, item2) => item1 + linearSeparator + item2) : string.Empty;
                    xmlElement.Value = text;
                }
            }
        }

        public static void ReadXml(XElement xmlElement, IList collection, Func<string, object> parser, string linearSeparator)
        {
            // Reads from an "items" child when one is present, otherwise from the element itself.
            XElement itemsElement = xmlElement != null ? xmlElement.Element("items") : null;
            if (itemsElement != null)
            {
                xmlElement = itemsElement;
            }

            List<string> strings = null;
            if (xmlElement != null)
            {
                // "item" children take precedence over separated text. With neither an item child
                // nor a separator, nothing is added.
                if (xmlElement.Element("item") != null)
                {
                    strings = xmlElement.Elements("item").Select(item => item.Value).ToList();
                }
                else if (!string.IsNullOrEmpty(linearSeparator))
                {
                    // Empty entries are dropped, so "1;;2" yields two values and empty text yields
                    // none.
                    strings = xmlElement.Value.Split(new[] { linearSeparator }, StringSplitOptions.RemoveEmptyEntries).ToList();
                }
            }
            // Each string goes through the parser, whose exceptions propagate; values already
            // added stay in the collection.
            if (strings != null && collection != null && parser != null)
            {
                foreach (object result in strings.Select(item => parser(item)))
                {
                    collection.Add(result);
                }
            }
        }

        public static void WriteXml(XElement xmlElement, IEnumerable<string> collection, string linearSeparator)
        {
            WriteXml(xmlElement, collection, null, linearSeparator);
        }

        public static void ReadXml(XElement xmlElement, IList<string> collection, string linearSeparator)
        {
            // If the collection class does not also implement the non-generic IList, the cast
            // yields null and nothing is read; List<T> implements both.
            ReadXml(xmlElement, collection as IList, item => item, linearSeparator);
        }

        public static void WriteXml(XElement xmlElement, IEnumerable<double> collection, string linearSeparator)
        {
            WriteXml(xmlElement, collection, item => ConvertHelper.ToString((double)item), linearSeparator);
        }

        public static void ReadXml(XElement xmlElement, IList<double> collection, string linearSeparator)
        {
            ReadXml(xmlElement, collection as IList, item => ConvertHelper.ToDouble(item), linearSeparator);
        }

        /// <summary>Without a separator each text is an "item" element.</summary>
        public static void WriteXml(XElement xmlElement, IEnumerable<string> collection)
        {
            WriteXml(xmlElement, collection, (string)null);
        }

        public static void ReadXml(XElement xmlElement, IList<string> collection)
        {
            ReadXml(xmlElement, collection, (string)null);
        }

        public static void WriteXml(XElement xmlElement, IEnumerable<float> collection)
        {
            // The null cast selects the separator overload for the same element type, so floats
            // are written as "item" elements through ConvertHelper.
            WriteXml(xmlElement, collection, (string)null);
        }

        public static void ReadXml(XElement xmlElement, IList<float> collection)
        {
            ReadXml(xmlElement, collection, (string)null);
        }

        public static void WriteXml(XElement xmlElement, IEnumerable<float> collection, string linearSeparator)
        {
            WriteXml(xmlElement, collection, item => ConvertHelper.ToString((float)item), linearSeparator);
        }

        public static void ReadXml(XElement xmlElement, IList<float> collection, string linearSeparator)
        {
            ReadXml(xmlElement, collection as IList, item => ConvertHelper.ToSingle(item), linearSeparator);
        }

        public static void WriteXml(XElement xmlElement, IEnumerable<long> collection, string linearSeparator)
        {
            // ToString and long.Parse use the current culture, and Parse throws on text that is
            // not a valid long.
            WriteXml(xmlElement, collection, item => ((long)item).ToString(), linearSeparator);
        }

        public static void ReadXml(XElement xmlElement, IList<long> collection, string linearSeparator)
        {
            ReadXml(xmlElement, collection as IList, item => long.Parse(item), linearSeparator);
        }

        public static void WriteXml(XElement xmlElement, IEnumerable<int> collection, string linearSeparator)
        {
            WriteXml(xmlElement, collection, item => ((int)item).ToString(), linearSeparator);
        }

        public static void ReadXml(XElement xmlElement, IList<int> collection, string linearSeparator)
        {
            ReadXml(xmlElement, collection as IList, item => int.Parse(item), linearSeparator);
        }

        #endregion

        #region complex types

        public static void WriteXml(XElement xmlElement, IEnumerable collection, Func<object, XElement> converter)
        {
            // Nothing is written unless the element, the collection and the converter are all
            // non-null.
            if (xmlElement != null && collection != null && converter != null)
            {
                foreach (object item in collection)
                {
                    XElement itemElement = converter(item);
                    // Each converter result is renamed "item", whatever name it was created with.
                    itemElement.Name = "item";
                    xmlElement.Add(itemElement);
                }
            }
        }

        public static void ReadXml(XElement xmlElement, IList collection, Func<XElement, object> parser)
        {
            XElement itemsElement = xmlElement != null ? xmlElement.Element("items") : null;
            if (itemsElement != null)
            {
                xmlElement = itemsElement;
            }

            if (xmlElement != null && collection != null && parser != null)
            {
                // Parser results that are null are skipped rather than added.
                foreach (object item in xmlElement.Elements("item").Select(itemElement => parser(itemElement)).Where(item => item != null))
                {
                    collection.Add(item);
                }
            }
        }

        /// <summary>
        /// Keys and values go into parallel lists, so the same index pairs them, and null
        /// converters mean ToString. With separator ";" and entries a→1 and b→2, the element gets
        /// keys "a;b" and values "1;2".
        /// </summary>
        public static void WriteXml(XElement xmlElement, IDictionary dictionary, Func<object, string> keyConverter, Func<object, string> valueConverter, string linearSeparator)
        {
            List<string> keys = new List<string>();
            List<string> values = new List<string>();
            if (dictionary != null)
            {
                foreach (DictionaryEntry item in dictionary)
                {
                    keys.Add(keyConverter != null ? keyConverter(item.Key) : item.Key.ToString());
                    values.Add(valueConverter != null ? valueConverter(item.Value) : item.Value.ToString());
                }
            }
            if (xmlElement != null)
            {
                if (string.IsNullOrEmpty(linearSeparator))
                {
                    for (int i = 0; i < keys.Count; i++)
                    {
                        XElement itemElement = new XElement("item");
                        itemElement.Add(new XElement("key", keys[i]));
                        itemElement.Add(new XElement("value", values[i]));
                        xmlElement.Add(itemElement);
                    }
                }
                else
                {
                    string keysText = keys.Any() ? keys.Aggregate((item1, item2) => item1 + linearSeparator + item2) : string.Empty;
                    string valuesText = values.Any() ? values.Aggregate((item1, item2) => item1 + linearSeparator + item2) : string.Empty;
                    xmlElement.Add(new XElement("keys", keysText));
                    xmlElement.Add(new XElement("values", valuesText));
                }
            }
        }

        public static void ReadXml(XElement xmlElement, IDictionary dictionary, Func<string, object> keyParser, Func<string, object> valueParser, string linearSeparator)
        {
            List<string> keys = null;
            List<string> values = null;
            if (xmlElement != null)
            {
                // Without a separator, the key and value of each "item" are read. With one, the
                // "keys" and "values" texts are split and then paired by index.
                if (string.IsNullOrEmpty(linearSeparator))
                {
                    keys = new List<string>();
                    values = new List<string>();
                    foreach (XElement itemElement in xmlElement.Elements("item"))
                    {
                        keys.Add(itemElement.Element("key").Value);
                        values.Add(itemElement.Element("value").Value);
                    }
                }
                else
                {
                    keys = xmlElement.Element("keys").Value.Split(new[] { linearSeparator }, StringSplitOptions.RemoveEmptyEntries).ToList();
                    values = xmlElement.Element("values").Value.Split(new[] { linearSeparator }, StringSplitOptions.RemoveEmptyEntries).ToList();
                }
            }
            // Every argument must be non-null, or nothing is added.
            if (keys != null && values != null && dictionary != null && keyParser != null && valueParser != null)
            {
                for (int i = 0; i < keys.Count; i++)
                {
                    // IDictionary.Add on the standard dictionaries throws for a repeated key.
                    dictionary.Add(keyParser(keys[i]), valueParser(values[i]));
                }
            }
        }

        #endregion

        #region serializable types

        public static void WriteXml(XElement xmlElement, IEnumerable<IXmlWritable> collection)
        {
            // Each object is written into a fresh "item" element carrying its own type and
            // assembly attributes.
            WriteXml(xmlElement, collection, item =>
            {
                XElement itemElement = new XElement("item");
                WriteXml(itemElement, item as IXmlWritable);
                return itemElement;
            });
        }

        public static void ReadXml<ItemType>(XElement xmlElement, IList<ItemType> collection) where ItemType : IXmlReadable
        {
            // Each "item" child creates the type named in its own attributes, so one list can hold
            // different implementations of ItemType.
            ReadXml(xmlElement, collection as IList, itemElement =>
            {
                IXmlReadable item;
                ReadXml(itemElement, out item);
                return item;
            });
        }

        public static void WriteXml(XElement xmlElement, IXmlWritable item)
        {
            if (xmlElement != null && item != null)
            {
                // Type.ToString gives the namespace-qualified type name. Only the file name of the
                // assembly location is kept, so reading looks for that file in the startup
                // directory.
                xmlElement.Add(new XAttribute("type", item.GetType().ToString()));
                string assemblyName = Path.GetFileName(item.GetType().Assembly.Location);
                xmlElement.Add(new XAttribute("assembly", assemblyName));
                item.WriteXml(xmlElement);
            }
        }

        /// <summary>
        /// Both attributes must be present. A null element yields a null item instead of an
        /// exception.
        /// </summary>
        public static void ReadXml(XElement xmlElement, out IXmlReadable item)
        {
            if (xmlElement != null)
            {
                string typeName = xmlElement.Attribute("type").Value;
                string assemblyName = xmlElement.Attribute("assembly").Value;
                // The assembly value must be a bare file name. "Items.dll" passes, while
                // "..\Items.dll" or "C:\Lib\Items.dll" differ from their GetFileName and raise
                // XmlException.
                if (string.IsNullOrEmpty(assemblyName) || Path.GetFileName(assemblyName) != assemblyName)
                {
                    throw new XmlException("Invalid assembly name: " + assemblyName);
                }
                // GeoFramework.ApplicationInfo must already be set here, since its StartupPath
                // locates the file.
                string assemblyPath = Path.Combine(GeoFramework.ApplicationInfo.StartupPath, assemblyName);
                // Passing true makes GetType throw when the assembly lacks the named type.
                Type type = Assembly.LoadFrom(assemblyPath).GetType(typeName, true);
                if (!typeof(IXmlReadable).IsAssignableFrom(type))
                {
                    throw new XmlException("Type is not readable from XML: " + typeName);
                }
                // CreateInstance needs a public parameterless constructor. The new object then
                // reads its content from the same element that carries the attributes.
                item = Activator.CreateInstance(type) as IXmlReadable;
                item.ReadXml(xmlElement);
            }
            else
            {
                item = null;
            }
        }

        #endregion

        #region custom types

        public static void WriteXml(XElement xmlElement, Color color)
        {
            if (xmlElement != null)
            {
                // Channels are written as decimal byte values in A, R, G, B order.
                xmlElement.Add(new XElement("A", color.A));
                xmlElement.Add(new XElement("R", color.R));
                xmlElement.Add(new XElement("G", color.G));
                xmlElement.Add(new XElement("B", color.B));
            }
        }

        public static void ReadXml(XElement xmlElement, out Color color)
        {
            if (xmlElement != null)
            {
                // int.Parse throws on non-numeric text, and Color.FromArgb throws for values
                // outside 0 to 255.
                int a = int.Parse(xmlElement.Element("A").Value);
                int r = int.Parse(xmlElement.Element("R").Value);
                int g = int.Parse(xmlElement.Element("G").Value);
                int b = int.Parse(xmlElement.Element("B").Value);
                color = Color.FromArgb(a, r, g, b);
            }
            else
            {
                // A null element gives Color.Transparent.
                color = Color.Transparent;
            }
        }

        #endregion

        #region dictionaries

        public static void WriteXml(XElement xmlElement, IDictionary<string, string> dictionary)
        {
            // Writes "item" children directly with no "items" wrapper; the reader below accepts
            // both forms.
            if (xmlElement != null && dictionary != null)
            {
                foreach (KeyValuePair<string, string> item in dictionary)
                {
                    XElement itemElement = new XElement("item");
                    itemElement.Add(new XElement("key", item.Key));
                    itemElement.Add(new XElement("value", item.Value));
                    xmlElement.Add(itemElement);
                }
            }
        }

        public static void ReadXml(XElement xmlElement, IDictionary<string, string> dictionary)
        {
            XElement itemsElement = xmlElement != null ? xmlElement.Element("items") : null;
            if (itemsElement == null)
            {
                itemsElement = xmlElement;
            }

            if (dictionary != null && itemsElement != null)
            {
                foreach (XElement item in itemsElement.Elements("item"))
                {
                    string key = item.Element("key").Value;
                    string value = item.Element("value").Value;
                    // On the standard dictionaries, Add throws for a repeated key.
                    dictionary.Add(key, value);
                }
            }
        }

        #endregion

        #region object serialization

        /// <summary>
        /// The serializer's XML is written into memory as UTF-8 without a byte order mark.
        /// Disposing the writer flushes it before ToArray reads the bytes. Any failure, including
        /// an unserializable type, returns an empty string.
        /// </summary>
        public static string SerializeObject(object item, Type type)
        {
            try
            {
                Encoding encoding = new UTF8Encoding(false);
                using (MemoryStream stream = new MemoryStream())
                {
                    using (XmlTextWriter xmlWriter = new XmlTextWriter(stream, encoding))
                    {
                        System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(type);
                        serializer.Serialize(xmlWriter, item);
                    }
                    return ByteArrayToString(stream.ToArray());
                }
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Encodes the text as UTF-8 without a byte order mark and lets XmlSerializer read that
        /// stream. Any failure returns null instead of throwing.
        /// </summary>
        public static object DeserializeObject(string xml, Type type)
        {
            try
            {
                Encoding encoding = new UTF8Encoding(false);
                using (MemoryStream stream = new MemoryStream(StringToByteArray(xml)))
                {
                    using (new XmlTextWriter(stream, encoding))
                    {
                        System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(type);
                        return serializer.Deserialize(stream);
                    }
                }
            }
            catch
            {
                return null;
            }
        }

        private static string ByteArrayToString(byte[] byteArray)
        {
            return new UTF8Encoding(false).GetString(byteArray);
        }

        private static byte[] StringToByteArray(string xml)
        {
            return new UTF8Encoding(false).GetBytes(xml);
        }

        #endregion
    }
}
