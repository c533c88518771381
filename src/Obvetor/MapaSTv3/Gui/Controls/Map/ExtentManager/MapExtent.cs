/*
 * Adds a frozen flag to the base extent and carries it through XML. WriteXml appends a "frozen"
 * child after the base content, and ReadXml reads it back after the base has read its own part.
 */
using System;
using System.Xml.Linq;

using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Framework;

namespace Obvetor.MapaSTv3.Gui.Controls.Map.ExtentManager
{
    public class MapExtent : GeoExtent
    {
        private bool frozen;

        /// <summary>
        /// A fresh id, an empty name, no rectangle and not frozen.
        /// </summary>
        public MapExtent()
            : this(Guid.NewGuid(), String.Empty, null, false)
        { }

        public MapExtent(Guid id, string name, GeoRectangle extent, bool frozen)
            : base(id, name, extent)
        {
            this.frozen = frozen;
        }

        public bool Frozen
        {
            get { return this.frozen; }
            set { this.frozen = value; }
        }

        public override void WriteXml(XElement xmlElement)
        {
            base.WriteXml(xmlElement);
            xmlElement.Add(new XElement("frozen", this.frozen));
        }

        public override void ReadXml(XElement xmlElement)
        {
            base.ReadXml(xmlElement);
            // Element returns null when "frozen" is absent, so reading .Value then throws.
            // Boolean.Parse accepts the "true"/"false" text that WriteXml produces.
            this.frozen = Boolean.Parse(xmlElement.Element("frozen").Value);
        }
    }
}
