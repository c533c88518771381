/*
 * Defines a non-leaf ELTE GPS service device on the AVLU base that stores no extra configuration
 * of its own. It offers a configuration dialog and one terminal child template. The device
 * manager, XACC connection and database access passed to the constructor go unchanged to each
 * clone and to the terminal child template, so all of them share the same services. After
 * configuration the device reports Offline rather than available.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

using Obvetor.Devices.Abstract;
using Obvetor.Devices.Implementation;
using Obvetor.Devices.Facade;
using Obvetor.Devices.Attributes;
using Obvetor.Devices.Enums;
using Obvetor.Devices.GALNENIA.Abstract.AVLU;

using Obvetor.XACCv3;

using Obvetor.DBAccess.Facade;
using Obvetor.ObraTix;

namespace Obvetor.Devices.GALNENIA.Implementation
{
    [DeviceNeedsXACC]
    [DeviceNeedsDBAccess]
    public class ElteDeviceGALNENIA30Impl : AbstractAVLUDevice
    {
        public ElteDeviceGALNENIA30Impl(IDeviceManager manager, IXACC xacc,
           IGenericDBAccess dbAccess)
        {
            InfoData = new DeviceInfoData("ELTE GPS", "SMOK Service", "1.0");

            Manager = manager;
            XACC = xacc;
            DbAccess = dbAccess;
        }

        public override bool IsLeaf { get { return false; } }
        public override bool IsVirtual { get { return false; } }
        public override DeviceKind Kind { get { return DeviceKind.ElteAvluService; } }

        /// <summary>
        /// Shows a modal form over this device and the other devices. Only when the user confirms
        /// with OK does the form write its values back through UpdateDevice, and true tells the
        /// caller the configuration changed. Cancel or close leaves the device untouched and
        /// returns false.
        /// </summary>
        public override bool MakeConfig(List<IDevice> otherDevices)
        {
            ElteDeviceGALNENIA30ConfigForm confForm = new ElteDeviceGALNENIA30ConfigForm(this, otherDevices);
            if (confForm.ShowDialog() == DialogResult.OK)
            {
                confForm.UpdateDevice();

                return true;
            }

            return false;
        }

        public override void LoadExtraConfig(XmlDocument publicXmlConfig, XmlDocument privateXmlConfig)
        {
        }

        public override object Clone()
        {
            ElteDeviceGALNENIA30Impl clone = new ElteDeviceGALNENIA30Impl(Manager, XACC, DbAccess);

            CloneDevice(clone);

            return clone;
        }

        protected override void 
            FillDeviceExtraPublicConfig(XmlDocument configXML, XmlElement rootElement)
        {
        }

        protected override void 
            FillDeviceExtraPrivateConfig(XmlDocument configXML, XmlElement rootElement)
        {
        }

        protected override DeviceAvailabilityState GetDeviceStateAfterConfiguration()
        {
            return DeviceAvailabilityState.Offline;
        }

        protected override void ReadCapabilitiesTemplates()
        {
            CapabilityTemplateList = new List<IDeviceCapability>();
        }

        protected override void ReadChildDevicesTemplates()
        {
            ChildDevicesTemplates = new List<IDevice>();

            // The terminal template receives this service as its parent along with the shared
            // manager, XACC and database services.
            ChildDevicesTemplates.Add(new ElteTerminalDeviceGALNENIA30Impl(Manager, XACC, DbAccess, this));
        }
    }
}
