using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.Devices;

namespace Obvetor.ObraTix.DAO.Facade.Devices
{
    /// <summary>
    /// DAO for IDeviceConfig - a device
    /// </summary>
    public interface IDeviceConfigDAO : IGenericDAO<DeviceConfig>, System.ICloneable
    {
        /// <summary>
        /// Odczytaj listę capability urządzenia
        /// </summary>
        /// <param name="device">urządzenie</param>
        /// <returns>lista capability</returns>
        List<DeviceCapabilityConfig> GetCapabilityList(DeviceConfig device);
    }
}
