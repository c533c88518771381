/*
 * Holds a style's StyleSheetURL entry. It reads the Format text and the OnlineResource link from
 * its child elements into two properties. StyleInfo creates an empty instance when the element is
 * absent.
 */
using System.Xml.Linq;
using Obvetor.Geo.Common.Helpers;

namespace Obvetor.MapaSTv3.Core.WMS.Capabilities
{
    public class StyleSheetUrlInfo : BaseInfo
    {
        #region Contructors

        public StyleSheetUrlInfo(StyleInfo parent) : base(parent) { }
        public StyleSheetUrlInfo(StyleInfo parent, XElement xmlElement) : base(parent, xmlElement) { }

        #endregion

        #region Properties

        public string Format { get; private set; }
        public string OnlineResource { get; private set; }

        #endregion

        #region Methodss

        protected override void ReadXmlCore(XElement xmlElement)
        {
            Format = xmlElement.ElementByName("Format").Value;
            OnlineResource = xmlElement.ElementByName("OnlineResource").HrefOrValue();
        }

        #endregion
    }
}
