using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using Obvetor.Devices.Facade;
using Obvetor.Devices.Attributes;
using Obvetor.XACCv3;
using Obvetor.DBAccess.Facade;
using Obvetor.Devices.Enums;
using Obvetor.Devices.GALNENIA.Abstract.AVLU;
using Obvetor.Devices.Implementation;

/// <summary>
/// Android implementation of PSP device for DevicesService.
/// </summary>
namespace Obvetor.Devices.GALNENIA.Implementation
{
    /// <summary>
    /// Newer root Android service device. Unlike the older version, it opens a configuration
    /// dialog, and its child is the newer terminal class.
    /// </summary>
    [DeviceNeedsXACC]
    [DeviceNeedsDBAccess]
    public class AndroidDevicePSP30Impl : AbstractAVLUDevice
    {
        /// <summary>
        /// The stored dependencies are handed on unchanged to the terminal template and to clones.
        /// </summary>
        public AndroidDevicePSP30Impl(IDeviceManager manager, IXACC xacc, IGenericDBAccess dbAccess)
        {
            this.InfoData = new DeviceInfoData("Miderio", "Android Service", "1.0");
            this.Manager = manager;
            this.XACC = xacc;
            this.DbAccess = dbAccess;
        }

        #region AbstractDevice function implementation

        /// <summary>
        /// Flag of device is "node" or "leaf" in it declares something more than just a name. 
        /// Device may declare that it is "leaf" if it has no children and does not uses 
        /// or can not use them, or "node" if it declares that it is can (even while it has no children).
        /// </summary>
        public override bool IsLeaf
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Return "true" if top parent of this device (or itself in there is no parent device)  is 
        /// virtual device of configutator. That device is in the root of devices' list, but 
        /// it is not "real" device and just a container of real devices like "Local" device
        /// or typical remote devices like "VISIONICS" or "TERMINAL-ST".
        /// </summary>
        public override bool IsVirtual
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// For real devices returns DeviceKind kind what hosts same as DeviceKind of InfoData.
        /// For virtual device returns DeviceKind.Virtual. That function may be unusefull and 
        /// makes no sense for direct using it is needs just for comparison if device is virtual 
        /// and it is doing in following order:
        /// 1) IsVirtual check
        /// 2) Kind check
        /// </summary>
        public override DeviceKind Kind
        {
            get
            {
                // Returns the same kind as the older service device, so comparisons by Kind treat
                // both versions alike.
                return DeviceKind.AndroidService;
            }
        }
        /// <summary>
        /// Make config by this device. Needs GUI and config form. Call only by configurator.
        /// </summary>
        /// <returns>True if device config was changed.</returns>
        public override bool MakeConfig(List<IDevice> otherDevices)
        {
            // The form receives this device and the other devices so it can edit this device with
            // the others in view.
            AndroidDevicePSP30ConfigForm frmConfig = new AndroidDevicePSP30ConfigForm(this, otherDevices);
            // Only OK applies the edits. Any other dialog result leaves the device unchanged and
            // returns false.
            if (frmConfig.ShowDialog() == DialogResult.OK)
            {
                // UpdateDevice runs before true is returned, so the caller sees the changed
                // configuration when it receives true.
                frmConfig.UpdateDevice();
                return true;
            }
            return false;
        }

        public override void LoadExtraConfig(System.Xml.XmlDocument publicXmlConfig, System.Xml.XmlDocument privateXmlConfig)
        {
        }

        /// <summary>
        /// Clone device to new device with copying specific device config. Returns clone of it has different uid that remain same at copy
        /// </summary>
        /// <returns>cloned device</returns>
        public override object Clone()
        {
            // The clone shares the manager, XACC and database access instances. Device-specific
            // state is copied by CloneDevice.
            AndroidDevicePSP30Impl d = new AndroidDevicePSP30Impl(this.Manager, this.XACC,this.DbAccess);
            this.CloneDevice(d);
            return d;
        }
        #endregion

        #region AbstractDeviceExtra function missing in IDevice iterface's implementation
        /// <summary>
        /// Fills device public (not ciphered) data hive adding child config. Overriding function will include its code.
        /// Do not need to refresh config field! It will be doing by base FillDeviceExtraPublicConfig function.
        /// </summary>
        /// <param name="configXML">XML object contained config hive</param>
        /// <param name="rootElement">config hive</param>
        protected override void FillDeviceExtraPublicConfig(XmlDocument configXML, XmlElement rootElement)
        {
        }
        /// <summary>
        /// Fills device private (ciphered) data hive adding child config. Overriding function will include its code.
        /// Do not need to refresh config field! It will be doing by base FillDeviceExtraPublicConfig function.
        /// </summary>
        /// <param name="configXML">XML object contained config hive</param>
        /// <param name="rootElement">config hive</param>
        protected override void FillDeviceExtraPrivateConfig(XmlDocument configXML, XmlElement rootElement)
        {
        }
        /// <summary>
        /// Read templates of capabilities of device. It is slow function cause initiation of every capability class.
        /// </summary>
        protected override void ReadCapabilitiesTemplates()
        {
            // No capabilities of its own. An empty list rather than null keeps iteration safe from
            // failing.
            CapabilityTemplateList = new List<IDeviceCapability>();
        }
        /// <summary>
        /// Read templates of children of device. It is slow function cause initiation of every child device class.
        /// </summary>
        protected override void ReadChildDevicesTemplates()
        {
            ChildDevicesTemplates = new List<IDevice>();
            // The child is the newer terminal class, with this device as its parent.
            ChildDevicesTemplates.Add(new AndroidTerminalDeviceGALNENIA30Impl(Manager, XACC, DbAccess,this));
        }

        /// <summary>
        /// Detect availability of config by state if it is not saved and device configing defaultly
        /// </summary>
        protected override DeviceAvailabilityState GetDeviceStateAfterConfiguration()
        {
            return DeviceAvailabilityState.Available;
        }
        /// <summary>
        /// On Delete, children are never included in the notification, whatever the caller passed.
        /// Every other change kind keeps the caller's withChildren value.
        /// </summary>
        protected override void RaiseDeviceChanged(IDevice device, DeviceChangeKind changeKind, bool withChildren)
        {
            if (changeKind == DeviceChangeKind.Delete)
            {
                base.RaiseDeviceChanged(device, changeKind, false);
            }
            else
            {
                base.RaiseDeviceChanged(device, changeKind, withChildren);
            }
        }
        #endregion
    }
}
