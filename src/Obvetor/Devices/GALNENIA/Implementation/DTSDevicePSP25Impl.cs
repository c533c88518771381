/*
 * A service-level device that sits above the terminal devices and exposes no capabilities of its
 * own. Its only child template is one terminal device built with the same manager, XACC and DB
 * access, and with this instance as its parent. Every config hook is empty and MakeConfig returns
 * false. Clone builds a fresh instance from the same dependencies and then passes it to the base
 * class's CloneDevice.
 */
using System.Collections.Generic;
using System.Xml;
using Obvetor.Devices.Attributes;
using Obvetor.Devices.Enums;
using Obvetor.Devices.Facade;
using Obvetor.Devices.Implementation;
using Obvetor.Devices.GALNENIA.Abstract;
using Obvetor.Devices.GALNENIA.Implementation;
using Obvetor.XACCv3;
using Obvetor.XACCv3.Enums;
using Obvetor.XACCv3.Facade;
using Obvetor.XACCv3.Frames;
using Obvetor.DBAccess.Facade;
using static Obvetor.XACCv3.Frames.XTerminalDeviceFrame;
using static Obvetor.XACCv3.Frames.XFrame;

namespace Obvetor.Devices.GALNENIA.Implementation
{
    [DeviceNeedsXACC, DeviceNeedsDBAccess]
    public class DTSDevicePSP25Impl: AbstractDevicePSP
    {
        /// <summary>
        /// This class never queries the DB access itself; it holds it only to hand it to the child
        /// terminal template and to clones.
        /// </summary>
        private IGenericDBAccess dbAccess;

        public DTSDevicePSP25Impl(IDeviceManager manager, IXACC xacc, IGenericDBAccess dbAccess)
        {
            InfoData = new DeviceInfoData("Contoso", "DTS Service", "1.0");
            Manager = manager;
            XACC = xacc;
            this.dbAccess = dbAccess;
        }

        public override bool IsLeaf
        {
            get
            {
                return false;
            }
        }

        public override bool IsVirtual
        {
            get
            {
                return false;
            }
        }

        public override Enums.DeviceKind Kind
        {
            get
            {
                return DeviceKind.DTSService;
            }
        }

        public override bool MakeConfig(List<IDevice> otherDevices)
        {
            return false;
        }

        public override void LoadExtraConfig(XmlDocument publicXmlConfig, XmlDocument privateXmlConfig)
        {
        }

        public override object Clone()
        {
            // The copy is built with the same manager, XACC and DB access, so original and clone
            // share those dependencies.
            DTSDevicePSP25Impl result = new DTSDevicePSP25Impl(Manager, XACC, dbAccess);

            CloneDevice(result);

            return result;
        }

        protected override void FillDeviceExtraPublicConfig(XmlDocument configXML, XmlElement rootElement)
        {
        }

        protected override void FillDeviceExtraPrivateConfig(XmlDocument configXML, XmlElement rootElement)
        {
        }

        protected override void  ReadCapabilitiesTemplates()
        {
            // The list is left empty because the service device offers no capabilities itself.
            CapabilityTemplateList = new List<IDeviceCapability>();
        }

        protected override void ReadChildDevicesTemplates()
        {
            ChildDevicesTemplates = new List<IDevice>();
            // The one terminal template takes this instance as its parent, so terminals made from
            // it sit under this service and use its XACC and DB access.
            ChildDevicesTemplates.Add(new DTSTerminalDevicePSP25Impl(Manager, XACC, dbAccess, this));
        }
    }
}
