/*
 * Represents the DTG service as a non-leaf, non-virtual device of kind DTGService that needs XACC
 * and database access. It has no capabilities and adds no configuration of its own. Its only role
 * is to offer one child template: a DTG terminal that receives this service's manager, XACC
 * connection and database access, with the service itself as parent.
 */
using System.Collections.Generic;
using System.Xml;
using Obvetor.Devices.Attributes;
using Obvetor.Devices.Enums;
using Obvetor.Devices.Facade;
using Obvetor.Devices.Implementation;
using Obvetor.Devices.GALNENIA.Abstract;
using Obvetor.DBAccess.Facade;
using Obvetor.XACCv3;

namespace Obvetor.Devices.GALNENIA.Implementation
{
    [DeviceNeedsXACC]
    [DeviceNeedsDBAccess]
    public class DTGDevicePSP25Impl : AbstractDevicePSP
    {
        /// <summary>
        /// Kept only to hand on to child terminals and to clones; this class does not query it
        /// itself.
        /// </summary>
        private IGenericDBAccess dbAccess;

        public DTGDevicePSP25Impl(IDeviceManager manager, IXACC xacc, IGenericDBAccess dbAccess)
        {
            InfoData = new DeviceInfoData("Platan", "DTG Service", "1.0");
            Manager = manager;
            XACC = xacc;
            this.dbAccess = dbAccess;
        }

        public override bool IsLeaf
        {
            get { return false; }
        }

        public override bool IsVirtual
        {
            get { return false; }
        }

        public override DeviceKind Kind
        {
            get { return DeviceKind.DTGService; }
        }

        public override bool MakeConfig(List<IDevice> otherDevices)
        {
            return false;
        }

        public override void LoadExtraConfig(XmlDocument publicXmlConfig,
            XmlDocument privateXmlConfig)
        {
        }

        public override object Clone()
        {
            // The clone gets the same manager, XACC and database access, then CloneDevice copies
            // the shared base state onto it.
            var clone = new DTGDevicePSP25Impl(Manager, XACC, dbAccess);
            CloneDevice(clone);
            return clone;
        }

        protected override void FillDeviceExtraPublicConfig(XmlDocument configXML,
            XmlElement rootElement)
        {
        }

        protected override void FillDeviceExtraPrivateConfig(XmlDocument configXML,
            XmlElement rootElement)
        {
        }

        protected override void ReadCapabilitiesTemplates()
        {
            CapabilityTemplateList = new List<IDeviceCapability>();
        }

        protected override void ReadChildDevicesTemplates()
        {
            ChildDevicesTemplates = new List<IDevice>();
            ChildDevicesTemplates.Add(
                new DTGTerminalDevicePSP25Impl(Manager, XACC, dbAccess, this));
        }
    }
}
