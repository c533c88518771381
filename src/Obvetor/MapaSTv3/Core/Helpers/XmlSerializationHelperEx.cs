/*
 * Adds to XmlSerializationHelper paired WriteXml and ReadXml overloads for features and feature
 * source columns. Each WriteXml appends child elements to an element the caller supplies, and the
 * matching ReadXml expects the same child names. Column values go through the base class overloads
 * for string dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Obvetor.Geo.Common.Helpers;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Helpers
{
    public class XmlSerializationHelperEx : XmlSerializationHelper
    {
        #region FEATURE

        public static void WriteXml(XElement xmlElement, Feature feature)
        {
            // A feature is stored as its id, the well-known text of its shape and a nested
            // columnValues element.
            xmlElement.Add(new XElement("id", feature.Id));
            xmlElement.Add(new XElement("shapeWkt", feature.GetShape().GetWellKnownText()));

            var columnValuesElement = new XElement("columnValues");
            WriteXml(columnValuesElement, feature.ColumnValues);
            xmlElement.Add(columnValuesElement);
        }

        public static void ReadXml(XElement xmlElement, out Feature feature)
        {
            // If a child element is missing, Element returns null and reading Value throws
            // NullReferenceException.
            string id = xmlElement.Element("id").Value;
            string wkt = xmlElement.Element("shapeWkt").Value;
            Dictionary<string, string> columnValues = new Dictionary<string, string>();
            ReadXml(xmlElement.Element("columnValues"), columnValues);

            // The shape is rebuilt by parsing the well-known text, so its type comes from that
            // text.
            feature = new Feature(wkt, id, columnValues);
        }

        #endregion

        #region FET SOURCE COLUMN
        public static void WriteXml(XElement xmlElement, FeatureSourceColumn column)
        {
            xmlElement.Add(new XElement("name", column.ColumnName));
            xmlElement.Add(new XElement("typeName", column.TypeName));
            xmlElement.Add(new XElement("maxLength", column.MaxLength));
        }

        public static void ReadXml(XElement xmlElement, out FeatureSourceColumn column)
        {
            string name = xmlElement.Element("name").Value;
            string typeName = xmlElement.Element("typeName").Value;
            // Convert.ToInt32 throws FormatException when the maxLength text is not an integer.
            int maxLength = Convert.ToInt32(xmlElement.Element("maxLength").Value);

            column = new FeatureSourceColumn(name, typeName, maxLength);
        }
        #endregion
    }
}
