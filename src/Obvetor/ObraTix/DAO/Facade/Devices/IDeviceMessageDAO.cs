using System;
using Obvetor.ObraTix.Model.Entities.Devices;

namespace Obvetor.ObraTix.DAO.Facade.Devices
{
    /// <summary>
    /// DAO of DeviceMessage records.
    /// </summary>
    public interface IDeviceMessageDAO : IGenericDAO<DeviceMessage>, System.ICloneable
    {
    }
}
