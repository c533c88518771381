/*
 * Gathers the GetCapabilities, GetMap and GetFeatureInfo operations of a Request section, each
 * parsed by its own OperationTypeInfo with this object as parent.
 */
using System.Xml.Linq;
using Obvetor.Geo.Common.Helpers;

namespace Obvetor.MapaSTv3.Core.WMS.Capabilities
{
    public class RequestInfo : BaseInfo
    {
        #region Fields

        private OperationTypeInfo getCapabilities;
        private OperationTypeInfo getMap;
        private OperationTypeInfo getFeatureInfo;

        #endregion

        #region Contructors

        public RequestInfo(CapabilityInfo parent) : base(parent) { }
        public RequestInfo(CapabilityInfo parent, XElement xmlElement) : base(parent, xmlElement) { }

        #endregion

        #region Properties

        public OperationTypeInfo GetCapabilities => getCapabilities;
        public OperationTypeInfo GetMap => getMap;
        public OperationTypeInfo GetFeatureInfo => getFeatureInfo;

        #endregion

        #region Methodss

        protected override void ReadXmlCore(XElement xmlElement)
        {
            // GetCapabilities and GetMap are always built from whatever element the lookup
            // returns. A missing GetFeatureInfo element falls back to an empty OperationTypeInfo,
            // so that property is not null after a read.
            var xGetCapabilities = xmlElement.ElementByName("GetCapabilities");
            getCapabilities = new OperationTypeInfo(this, xGetCapabilities);
            var xGetMap = xmlElement.ElementByName("GetMap");
            getMap = new OperationTypeInfo(this, xGetMap);
            var xGetFeatureInfo = xmlElement.ElementByName("GetFeatureInfo");
            getFeatureInfo = xGetFeatureInfo != null ? new OperationTypeInfo(this, xGetFeatureInfo) : new OperationTypeInfo(this);
        }

        #endregion
    }
}
