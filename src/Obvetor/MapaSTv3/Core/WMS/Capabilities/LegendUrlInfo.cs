/*
 * Holds a style's LegendURL entry. ReadXmlCore reads the Format and OnlineResource children and
 * the optional width and height attributes into properties, and leaves a size null when its
 * attribute is absent.
 */
using System;
using System.Xml.Linq;
using Obvetor.Geo.Common.Helpers;

namespace Obvetor.MapaSTv3.Core.WMS.Capabilities
{
    public class LegendUrlInfo : BaseInfo
    {
        #region Contructors

        public LegendUrlInfo(StyleInfo parent) : base(parent) { }
        public LegendUrlInfo(StyleInfo parent, XElement xmlElement) : base(parent, xmlElement) { }

        #endregion

        #region Properties

        public string Format { get; private set; }
        public string OnlineResource { get; private set; }
        public int? Width { get; private set; }
        public int? Height { get; private set; }

        #endregion

        #region Enums
        #endregion

        #region Methodss

        protected override void ReadXmlCore(XElement xmlElement)
        {
            Format = xmlElement.ElementByName("Format").Value;
            OnlineResource = xmlElement.ElementByName("OnlineResource").HrefOrValue();
            // int.Parse throws FormatException when width or height is not a whole number, for
            // example "12.5" or an empty string.
            var xWidth = xmlElement.Attribute("width");
            Width = xWidth != null ? int.Parse(xWidth.Value) : null;
            var xHeight = xmlElement.Attribute("height");
            Height = xHeight != null ? int.Parse(xHeight.Value) : null;
        }

        #endregion
    }
}
