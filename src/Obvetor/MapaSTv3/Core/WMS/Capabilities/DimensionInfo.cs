using System.Xml.Linq;
using Obvetor.Geo.Common.Helpers;

namespace Obvetor.MapaSTv3.Core.WMS.Capabilities
{
    /// <summary>
    /// The "Dimension" is a property such as elevation that can have multiple values.
    /// </summary>
    public class DimensionInfo : BaseInfo
    {
        private string value;
        private string name;
        private string units;
        private string unitSymbol;
        private string defaultValue;

        private bool? multipleValues;
        private bool? nearestValue;
        private bool? current;

        /// <summary>
        /// Text content of the dimension element, i.e. the available values along the dimension.
        /// </summary>
        public string Value
        {
            get { return this.value; }
        }

        /// <summary>
        /// Name of the dimension.
        /// </summary>
        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// The "units" attribute comprises a list of identifier strings that may be published by a 
        /// server implementer or, optionally, by a governmental body.
        /// </summary>
        public string Units
        {
            get { return units; }
        }

        /// <summary>
        /// A text string that mimics the mathematical notation conventional for each of the units specified by the "units" attribute. 
        /// If no unit symbol is specified, client shall ignore the symbol element itself rather than displaying a single space.
        /// </summary>
        public string UnitSymbol
        {
            get { return unitSymbol; }
        }

        /// <summary>
        /// The "default" compnent of Dimension identifies the value used when a request does not 
        /// explicitly specify one or more values of the dimension, either because the client request concerns only a subset of all 
        /// available depth values.
        /// </summary>
        public string DefaultValue
        {
            get { return defaultValue; }
        }

        /// <summary>
        /// An attribute with Boolean value with a default value of 0 (false).
        /// If the value is 1 or "true" then multiple values along this dimension are permitted.
        /// </summary>
        public bool? MultipleValues
        {
            get { return multipleValues; }
        }

        /// <summary>
        /// An attribute with Boolean value with a default value of 0 (false).
        /// If the value is 1 or "true" then a requested value is rounded to the nearest available value.
        /// </summary>
        public bool? NearestValue
        {
            get { return nearestValue; }
        }

        /// <summary>
        /// An attribute with Boolean value, which indicates whether the default value on the service is the current value.
        /// </summary>
        public bool? Current
        {
            get { return current; }
        }

        /// <summary>
        /// Initializes a new instance of the DimensionInfo class.
        /// </summary>
        /// <param name="parent">
        /// Parent layer info object.
        /// </param>
        public DimensionInfo(LayerInfo parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Initializes a new instance of the DimensionInfo class.
        /// </summary>
        /// <param name="parent">
        /// Parent layer info object.
        /// </param>
        /// <param name="xmlElement">
        /// Input data XML element.
        /// </param>
        public DimensionInfo(LayerInfo parent, XElement xmlElement)
            : base(parent, xmlElement)
        {
        }

        /// <summary>
        /// Performs actual XML data serialization.
        /// </summary>
        /// <param name="xmlElement">
        /// Input data XML element.
        /// </param>
        protected override void ReadXmlCore(XElement xmlElement)
        {
            // The element text holds the dimension's values; name and units are required
            // attributes.
            value = xmlElement.Value;
            name = xmlElement.Attribute("name").Value;
            units = xmlElement.Attribute("units").Value;

            // The optional attributes stay null when absent, so callers can tell them apart from
            // explicit values.
            XAttribute xmlAttribut = xmlElement.Attribute("unitSymbol");
            unitSymbol = xmlAttribut != null ? xmlAttribut.Value : null;
            xmlAttribut = xmlElement.Attribute("default");
            defaultValue = xmlAttribut != null ? xmlAttribut.Value : null;
            xmlAttribut = xmlElement.Attribute("multipleValues");
            // The flags are three-state: null means the attribute was absent, which the standard
            // treats as false.
            multipleValues = xmlAttribut != null ? xmlAttribut.Value.ToBool() : null;
            xmlAttribut = xmlElement.Attribute("nearestValue");
            nearestValue = xmlAttribut != null ? xmlAttribut.Value.ToBool() : null;
            xmlAttribut = xmlElement.Attribute("current");
            current = xmlAttribut != null ? xmlAttribut.Value.ToBool() : null;
        }
    }
}
