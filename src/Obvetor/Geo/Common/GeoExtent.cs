/*
 * A named rectangle with a Guid identity that can be deep-cloned and written to or read from XML
 * child elements. WriteXml adds id, name, xMin, xMax, yMin and yMax elements to the given element.
 * ReadXml reads back those same names, so the two methods must be changed together.
 */
using System;
using System.Xml.Linq;
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.Serialization;

namespace Obvetor.Geo.Common
{
    public class GeoExtent : ICloneableDeep<GeoExtent>, IXmlSerializable, IXmlWritable, IXmlReadable
    {
        private Guid id;
        private String name;
        private GeoRectangle extent;

        /// <summary>
        /// The parameterless form makes a fresh Guid, an empty name and no rectangle. Extent must
        /// be set before WriteXml, which reads its bounds.
        /// </summary>
        public GeoExtent() : this(Guid.NewGuid(), String.Empty, null)
        {
        }

        public GeoExtent(Guid id, String name, GeoRectangle extent)
        {
            this.id = id;
            this.name = name;
            this.extent = extent;
        }

        public Guid Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        public String Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public GeoRectangle Extent
        {
            get { return this.extent; }
            set { this.extent = value; }
        }

        public virtual GeoExtent CloneDeep()
        {
            GeoExtent result = this.MemberwiseClone() as GeoExtent;
            // MemberwiseClone alone would share the rectangle, so the rectangle is cloned too; a
            // null extent stays null.
            result.extent = this.extent != null ? this.extent.CloneDeep() : null;
            return result;
        }

        public virtual void WriteXml(XElement xmlElement)
        {
            xmlElement.Add(new XElement("id", this.id.ToString()));
            xmlElement.Add(new XElement("name", this.name));
            xmlElement.Add(new XElement("xMin", ConvertHelper.ToString(this.extent.XMin)));
            xmlElement.Add(new XElement("xMax", ConvertHelper.ToString(this.extent.XMax)));
            xmlElement.Add(new XElement("yMin", ConvertHelper.ToString(this.extent.YMin)));
            xmlElement.Add(new XElement("yMax", ConvertHelper.ToString(this.extent.YMax)));
        }

        public virtual void ReadXml(XElement xmlElement)
        {
            // All six elements must exist, since Value is read on each Element result. The id must
            // be Guid text like that written by WriteXml.
            this.id = new Guid(xmlElement.Element("id").Value);
            this.name = xmlElement.Element("name").Value;
            Double xMin = ConvertHelper.ToDouble(xmlElement.Element("xMin").Value);
            Double xMax = ConvertHelper.ToDouble(xmlElement.Element("xMax").Value);
            Double yMin = ConvertHelper.ToDouble(xmlElement.Element("yMin").Value);
            Double yMax = ConvertHelper.ToDouble(xmlElement.Element("yMax").Value);
            this.extent = new GeoRectangle(xMin, xMax, yMin, yMax);
        }
    }
}
