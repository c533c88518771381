using System.Collections.Generic;
using System.Xml;
using Obvetor.Devices.Facade;
using Obvetor.Devices.Attributes;
using Obvetor.XACCv3;
using Obvetor.DBAccess.Facade;
using Obvetor.Devices.Enums;
using Obvetor.Devices.GALNENIA.Abstract.AVLU;
using Obvetor.Devices.Implementation;
using Obvetor.Devices.GALNENIA.Implementation.AVLU;
using Obvetor.XACCv3.Frames;

/// <summary>
/// Android implementation of PSP device for DevicesService.
/// </summary>
namespace Obvetor.Devices.GALNENIA.Implementation
{
    /// <summary>
    /// Root Android service device. It has no capabilities of its own and exposes a single terminal
    /// child, which carries the position, navigation and input/output capabilities.
    /// </summary>
    [DeviceNeedsXACC]
    [DeviceNeedsDBAccess]
    public class AndroidDevicePSP25Impl : AbstractAVLUDevice
    {
        /// <summary>
        /// All three dependencies are stored before any template or clone is built, because the
        /// child template and Clone reuse these same instances.
        /// </summary>
        public AndroidDevicePSP25Impl(IDeviceManager manager, IXACC xacc, IGenericDBAccess dbAccess)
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
                // Reported as a node even though it has no capabilities, because it declares a
                // terminal child template.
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
                // This kind value is also returned by the newer service device class, so Kind
                // alone does not tell the two service versions apart.
                return DeviceKind.AndroidService;
            }
        }
        /// <summary>
        /// Make config by this device. Needs GUI and config form. Call only by configurator.
        /// </summary>
        /// <returns>True if device config was changed.</returns>
        public override bool MakeConfig(List<IDevice> otherDevices)
        {
            // This version has no configuration dialog, so the configuration is never reported as
            // changed.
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
            // The clone shares the manager, XACC and database access instances with this device.
            // Device-specific state is copied by CloneDevice.
            AndroidDevicePSP25Impl d = new AndroidDevicePSP25Impl(this.Manager, this.XACC,this.DbAccess);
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
            // An empty list rather than null, so code that walks the templates finds no
            // capabilities instead of failing.
            CapabilityTemplateList = new List<IDeviceCapability>();
        }
        /// <summary>
        /// Read templates of children of device. It is slow function cause initiation of every child device class.
        /// </summary>
        protected override void ReadChildDevicesTemplates()
        {
            ChildDevicesTemplates = new List<IDevice>();
            // Passing this makes the service device the parent of the terminal template.
            ChildDevicesTemplates.Add(new AndroidTerminalDevicePSP25Impl(Manager,XACC,DbAccess,this));
        }

        /// <summary>
        /// Detect availability of config by state if it is not saved and device configing defaultly
        /// </summary>
        protected override DeviceAvailabilityState GetDeviceStateAfterConfiguration()
        {
            // After configuration this device reports itself as available (connected; the service
            // needs no configuration of its own).
            return DeviceAvailabilityState.Available;
        }
        /// <summary>
        /// On Delete the change is raised for this device alone, whatever withChildren the caller
        /// passed. Every other change kind keeps the caller's withChildren value.
        /// </summary>
        protected override void RaiseDeviceChanged(IDevice device, DeviceChangeKind changeKind, bool withChildren)
        {
            if (changeKind == DeviceChangeKind.Delete)
            {
                // withChildren is forced to false here, so a delete never cascades the change
                // notification to the children.
                base.RaiseDeviceChanged(device, changeKind, false);
            }
            else
            {
                base.RaiseDeviceChanged(device, changeKind, withChildren);
            }
        }
        #endregion
    }

    /// <summary>
    /// Terminal under the service device. It needs a parent, and its constructor accepts only the
    /// service device type as that parent.
    /// </summary>
    [DeviceNeedsXACC]
    [DeviceNeedsDBAccess]
    [DeviceNeedsParent]
    public class AndroidTerminalDevicePSP25Impl : AbstractAVLUDevice
    {
        public AndroidTerminalDevicePSP25Impl(IDeviceManager manager, IXACC xacc, IGenericDBAccess dbAccess,AndroidDevicePSP25Impl parentDevice)
        {
            // The descriptive name differs from the parent's, but the manufacturer and version
            // strings are the same.
            this.InfoData = new DeviceInfoData("Miderio", "Terminal-ST", "1.0");
            this.Manager = manager;
            this.XACC = xacc;
            this.DbAccess = dbAccess;
            this.ParentDevice = parentDevice;
        }

        #region AbstractDevice function implementation
        /// <summary>
        /// Displayed state of device
        /// </summary>
        public override DeviceAvailabilityState AvaibilityState
        {
            get
            {
                // Returns the raw state directly, so the displayed state of the terminal is not
                // derived from anything else.
                return this.RawAvaibilityState;
            }
        }
        /// <summary>
        /// Flag of device is "node" or "leaf" in it declares something more than just a name. 
        /// Device may declare that it is "leaf" if it has no children and does not uses 
        /// or can not use them, or "node" if it declares that it is can (even while it has no children).
        /// </summary>
        public override bool IsLeaf
        {
            get
            {
                // A leaf with an empty child template list. The capabilities are attached here
                // rather than as children.
                return true;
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
                // This kind differs from the parent's, so the terminal and the service are told
                // apart by Kind.
                return DeviceKind.AndroidTerm;
            }
        }
        /// <summary>
        /// Make config by this device. Needs GUI and config form. Call only by configurator.
        /// </summary>
        /// <returns>True if device config was changed.</returns>
        public override bool MakeConfig(List<IDevice> otherDevices)
        {
            return false;
        }

        /// <summary>
        /// Runs after the capabilities exist, so that each capability can receive this device's
        /// ExtId.
        /// </summary>
        public override void LoadExtraConfig(System.Xml.XmlDocument publicXmlConfig, System.Xml.XmlDocument privateXmlConfig)
        {
            // Only the GPS and navigate capabilities receive the external id. Every other
            // capability kind is left untouched.
            foreach (IDeviceCapability c in this.CapabilityList)
            {
                switch (c.Kind)
                {
                    case DeviceCapabilityKind.GPS:
                        (c as AVLUGPS).DeviceExtId = this.ExtId;
                        break;
                    case DeviceCapabilityKind.Navigate:
                        (c as AVLUNavigate).DeviceExtId = this.ExtId;
                        break;
                    default:
                        break;
                }
            }
            // Subscribes ProcessFrame to virtual COM port frames. Each call adds another
            // subscription, so calling this method twice may subscribe twice.
            XACC.AddSubscription(XCommandClass.VirtualComPortData, this.ProcessFrame);
        }

        /// <summary>
        /// Clone device to new device with copying specific device config. Returns clone of it has different uid that remain same at copy
        /// </summary>
        /// <returns>cloned device</returns>
        public override object Clone()
        {
            // The parent is passed on with an as-cast. A parent of any other type reaches the
            // clone as null.
            AndroidTerminalDevicePSP25Impl d = new AndroidTerminalDevicePSP25Impl(this.Manager, this.XACC, this.DbAccess, this.ParentDevice as AndroidDevicePSP25Impl);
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
            CapabilityTemplateList = new List<IDeviceCapability>();
            // The GPS capability is the only one of the three templates that receives database
            // access.
            CapabilityTemplateList.Add(new AVLUGPS(this, this.DbAccess));
            CapabilityTemplateList.Add(new AVLUNavigate(this));
            // These three templates are the only capabilities this terminal can have, and their
            // kinds drive the switch in LoadExtraConfig.
            CapabilityTemplateList.Add(new AVLUIOPort(this));
        }
        /// <summary>
        /// Read templates of children of device. It is slow function cause initiation of every child device class.
        /// </summary>
        protected override void ReadChildDevicesTemplates()
        {
            // An empty list rather than null, because a leaf has no children.
            ChildDevicesTemplates = new List<IDevice>();
        }
        #endregion
    }
}
