/*
 * Contract for a device in a tree: each device has an optional parent, child devices and a list of
 * capabilities, plus template lists for children and capabilities. Configuration moves as public
 * and private XML strings, and LoadConfig takes the device's own pair plus lists for its children.
 * Entity lookups return the capabilities linked to an entity Id, optionally typed by capability.
 */
namespace Obvetor.Devices.Facade
{
    using System;
    using System.Collections.Generic;
    using Obvetor.Devices.EventArgs;
    using Obvetor.Devices.Enums;
    using Obvetor.Devices.Implementation;

    public interface IDevice: System.ICloneable
    {
        event DeviceChangedEventHandler OnDeviceChanged;

        event TextDataUpdatedEventHandler OnTextDataUpdated;


        /// <summary>
        /// This is a flags value, so several availability states can be combined in it.
        /// </summary>
        DeviceAvailabilityState AvaibilityState { get; }

        string Name { get; }

        int Priority { get; }

        /// <summary>
        /// Nullable, so a device can exist without an assigned Id.
        /// </summary>
        long? Id { get; }

        string ExtId { get; }

        string Info { get; }

        DeviceInfoData InfoData { get; }

        bool IsFromMyDB { get; }

        bool IsAvailable { get; }

        bool IsConfigured { get; }

        bool IsEnabled { get; }

        bool IsLeaf { get; }

        bool IsVirtual { get; }

        DeviceKind Kind { get; }

        IDevice ParentDevice { get; }

        List<IDevice> ChildDevices { get; }

        List<IDeviceCapability> CapabilityList { get; }

        List<IDevice> ChildDevicesTemplates { get; }

        List<IDeviceCapability> CapabilityTemplateList { get; }


        string GetPublicConfigAsXML();

        string GetPrivateConfigAsXML();


        bool MakeConfig(List<IDevice> otherDevices);


        void LoadConfig(string publicXmlConfig,
                        string privateXmlConfig,
                        List<string> childrenPublicXmlConfig,
                        List<string> childrenPrivateXmlConfig);


        List<IDeviceCapability> GetCapabilityByEntityId(long id);

        /// <summary>
        /// Returns results typed as DeviceCapabilityType, which is constrained to
        /// IDeviceCapability, so a caller can ask for a list such as List&lt;IGPS&gt;.
        /// </summary>
        List<DeviceCapabilityType> GetCapabilityByEntityId<DeviceCapabilityType>(long id)
                                                           where DeviceCapabilityType : IDeviceCapability;

        bool IsEntityDevicePresentAndAvaible(long entityId);
    }

}
