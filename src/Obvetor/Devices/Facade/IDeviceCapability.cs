/*
 * Contract shared by every device capability: identity, Kind, linked entity, owning device, an
 * invalidation event, and GetConfig, which writes the capability's settings as an XmlElement of
 * the supplied document.
 */
namespace Obvetor.Devices.Facade
{
    using System;
    using Obvetor.Devices.Enums;
    using Obvetor.Devices.Implementation;
    using Obvetor.Devices.EventArgs;
    using System.Xml;

    public interface IDeviceCapability : System.ICloneable
    {
        event CapabilityInvalidatedEventHandler OnCapabilityInvalidated;


        long? Id { get; }

        long? IOPortId { get; }

        bool IsAdHoc { get; }

        string Name { get; }

        DeviceCapabilityKind Kind { get; }

        string Description { get; }

        LinkedEntity LinkedEntity { get; }

        IDevice ParentDevice { get; }


        XmlElement GetConfig(XmlDocument configXML);
    }
}
