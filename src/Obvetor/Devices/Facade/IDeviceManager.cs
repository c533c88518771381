/*
 * Central access to devices, templates and queued requests. It exposes device, request and text
 * events, finds devices and capabilities by device or entity Id, reads and saves the device
 * configuration, and lists the entities that can be linked, selected by LinkedEntityKind and ouId.
 */
namespace Obvetor.Devices.Facade
{
    using System.Collections.Generic;
    using Obvetor.Devices.Enums;
    using Obvetor.Devices.Implementation;
    using Obvetor.Devices.EventArgs;

    public interface IDeviceManager
    {
        event DeviceChangedEventHandler OnDeviceChanged;

        event RequestChangedEventHandler OnRequestChanged;

        event TextDataUpdatedEventHandler OnTextDataUpdated;

       
        List<IDevice> DeviceList { get; }


        List<IDevice> TemplateList { get; }


        /// <summary>
        /// Holds the requests whose Ids the send and refresh methods return as long values.
        /// </summary>
        List<IRequest> RequestList { get; }


        IDevice GetDeviceById(long deviceId);

        IDevice GetDeviceByEntityId(long entityId);

        List<IDeviceCapability> GetCapabilityByEntityId(long id);

        List<DeviceCapabilityType> GetCapabilityByEntityId<DeviceCapabilityType>(long id)
                                                           where DeviceCapabilityType : IDeviceCapability;

        bool IsEntityDevicePresentAndAvaible(long entityId);




        void ReadDevicesConfig();


        bool SaveDevicesConfig(List<IDevice> deviceList);


        List<LinkedEntity> GetEntitiesToLink(LinkedEntityKind entityKind, long ouId);
    }
}
