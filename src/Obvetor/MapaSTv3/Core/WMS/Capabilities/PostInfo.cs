/*
 * Holds the POST address of an HTTP endpoint, read from the single OnlineResource child of the
 * element.
 */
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
            // The property has a private setter, so this is the only assignment in the class, and
            // a missing OnlineResource child throws here.
            OnlineResource = xmlElement.ElementByName("OnlineResource").HrefOrValue();
        }

        #endregion
    }
}
