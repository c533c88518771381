using System.Linq;
using System.Xml.Linq;
using Obvetor.Geo.Common.Helpers;

namespace Obvetor.MapaSTv3.Core.WMS.Capabilities
{
    /// <summary>
    /// POST endpoint of an HTTP DCP type. The OnlineResource element is required.
    /// </summary>
    public class PostInfo : BaseInfo
    {
        #region Contructors

        public PostInfo(HttpInfo parent) : base(parent) { }
        public PostInfo(HttpInfo parent, XElement xmlElement) : base(parent, xmlElement) { }

        #endregion

        #region Properties

        public string OnlineResource { get; private set; }

        #endregion

        #region Enums
        #endregion

        #region Methodss

        protected override void ReadXmlCore(XElement xmlElement)
        {
            var xOnlineResource = xmlElement.ElementByName("OnlineResource");
            var xHref = xOnlineResource.Attributes().FirstOrDefault(a => a.Name.LocalName == "href");
            OnlineResource = xHref != null ? xHref.Value : xOnlineResource.Value;
        }

        #endregion
    }
}
