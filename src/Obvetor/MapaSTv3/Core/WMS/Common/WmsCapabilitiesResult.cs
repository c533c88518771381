/*
 * Wraps a WMS GetCapabilities response. The response stream is loaded into an XDocument, and its
 * root element is handed to a WmsCapabilitiesInfo, which holds everything parsed. That info object
 * exists from construction, so CapabilitiesInfo is never null, though it stays unfilled until
 * LoadCore runs.
 */
using System.IO;
using System.Net;
using System.Security.Principal;
using System.Xml.Linq;

using Obvetor.Geo.Common.Serialization;
using Obvetor.Geo.Common.Helpers;

using Obvetor.MapaSTv3.Core.WMS;
using Obvetor.MapaSTv3.Core.WMS.Capabilities;

namespace Obvetor.MapaSTv3.Core.WMS.Common
{
    /// <summary>
    /// Encapsulates the result of "GetCapabilities" method.
    /// </summary>
    public class WmsCapabilitiesResult : WmsMethodResult, IXmlReadable
    {
        /// <summary>
        /// Created eagerly and only filled in place by ReadXml. The same instance is always
        /// returned by CapabilitiesInfo.
        /// </summary>
        private WmsCapabilitiesInfo capabilitiesInfo = new WmsCapabilitiesInfo();

        #region --- Constructors ---

        public WmsCapabilitiesResult(HttpWebResponse response, string expectedDataFormat, string requestUrl)
            : base(response, expectedDataFormat, requestUrl)
        {
        }

        #endregion

        #region --- Public properties ---

        public WmsCapabilitiesInfo CapabilitiesInfo
        {
            get
            {
                return this.capabilitiesInfo;
            }
        }

        #endregion

        #region --- WmsMethodResult overrides ---

        protected override void LoadCore(Stream responseStream)
        {
            XDocument xDoc = XmlSerializationHelper.LoadDocument(responseStream);
            // Only the root element is passed on, so parsing of every capability section is left
            // to WmsCapabilitiesInfo.
            ReadXml(xDoc.Root);
        }

        #endregion

        #region --- IXmlSerializable implementation ---

        public virtual void ReadXml(XElement xmlElement)
        {
            this.capabilitiesInfo.ReadXml(xmlElement);
        }

        #endregion
    }
}
