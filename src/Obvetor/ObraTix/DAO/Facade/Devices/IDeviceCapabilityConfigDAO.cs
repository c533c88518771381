using System;
using Obvetor.ObraTix.Model.Entities.Devices;

namespace Obvetor.ObraTix.DAO.Facade.Devices
{
    /// <summary>
    /// DAO of DeviceCapabilityConfig records.
    /// </summary>
    public interface IDeviceCapabilityConfigDAO : IGenericDAO<DeviceCapabilityConfig>, System.ICloneable
    {
    }
}
