/*
 * Holds one MetadataURL entry of a layer. ReadXmlCore copies the Format text, the OnlineResource
 * link and the type attribute into three properties.
 */
using System;
using System.Xml.Linq;
using Obvetor.Geo.Common.Helpers;

namespace Obvetor.MapaSTv3.Core.WMS.Capabilities
{
    public class MetadataUrlInfo : BaseInfo
    {
        #region Contructors

        public MetadataUrlInfo(LayerInfo parent) : base(parent) { }
        public MetadataUrlInfo(LayerInfo parent, XElement xmlElement) : base(parent, xmlElement) { }

        #endregion

        #region Properties

        public string Format { get; private set; }
        public string OnlineResource { get; private set; }
        public string Type { get; private set; }

        #endregion

        #region Enums
        #endregion

        #region Methodss

        protected override void ReadXmlCore(XElement xmlElement)
        {
            Format = xmlElement.ElementByName("Format").Value;
            OnlineResource = xmlElement.ElementByName("OnlineResource").HrefOrValue();
            // XElement.Attribute returns null when the attribute is missing, so reading Value here
            // needs a type attribute to be present on the element.
            Type = xmlElement.Attribute("type").Value;
        }

        #endregion
    }
}
