/*
 * Holds one feature from a GetFeatureInfo XML reply: the Name of its Layer child, and a map from
 * each Attribute child's Name to that element's text.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using Obvetor.MapaSTv3.Core.WMS.Capabilities;

namespace Obvetor.MapaSTv3.Core.WMS.Common
{
    public class WmsFeature : BaseInfo
    {
        private string layerName;
        private Dictionary<string, string> columnsValues = new Dictionary<string, string>();

        public WmsFeature()
            : base(null)
        {
        }

        public WmsFeature(XElement xmlElement)
            : base(null, xmlElement)
        {
        }

        public string LayerName
        {
            get
            {
                return this.layerName;
            }
        }

        public Dictionary<string, string> ColumnsValues
        {
            get
            {
                return this.columnsValues;
            }
        }

        /// <summary>
        /// A Layer without a Name attribute, or an Attribute without one, throws
        /// NullReferenceException. The dictionary is cleared first so that a reread replaces values
        /// instead of merging them. Add throws ArgumentException when two Attribute elements share
        /// a Name.
        /// </summary>
        protected override void ReadXmlCore(XElement xmlElement)
        {
            XElement layer = xmlElement.ElementByName("Layer");

            this.layerName = layer.Attribute("Name").Value;

            columnsValues.Clear();
            foreach (XElement column in layer.ElementsByName("Attribute"))
            {
                string name = column.Attribute("Name").Value;
                string value = column.Value;

                columnsValues.Add(name, value);
            }
        }
    }
}
