using System;
using System.Linq;
using System.Xml.Linq;
using Obvetor.Geo.Common;
using Obvetor.MapaSTv3.Core.WMS.Common;

namespace Obvetor.MapaSTv3.Core.WMS.Capabilities
{
    /// <summary>
    /// The root of a capabilities document (WMT_MS_Capabilities in 1.1.1, WMS_Capabilities in
    /// 1.3.0): its version, the Service section and the Capability section.
    /// </summary>
    public class WmsCapabilitiesInfo : BaseInfo
    {
        private ServiceInfo service;
        private CapabilityInfo capability;

        public WmsCapabilitiesInfo()
            : base(null)
        {
        }

        public ServiceInfo Service
        {
            get { return service; }
        }

        public CapabilityInfo Capability
        {
            get { return capability; }
        }

        /// <summary>
        /// The version attribute is read first, as every section below reads its elements by it; a
        /// version that is not listed in WmsVersion counts as Unknown.
        /// </summary>
        protected override void ReadXmlCore(XElement xmlElement)
        {
            XAttribute xVersion = xmlElement.Attribute("version");
            Version = Enum.GetValues(typeof(WmsVersion)).Cast<WmsVersion>()
                .FirstOrDefault(item => xVersion != null && item.ToShortName() == xVersion.Value.Trim());
            if (Version == default(WmsVersion))
                Version = WmsVersion.Unknown;

            XElement xService = xmlElement.ElementByName("Service");
            service = xService != null ? new ServiceInfo(this, xService) : new ServiceInfo(this);
            XElement xCapability = xmlElement.ElementByName("Capability");
            capability = xCapability != null ? new CapabilityInfo(this, xCapability) : new CapabilityInfo(this);
        }
    }
}
