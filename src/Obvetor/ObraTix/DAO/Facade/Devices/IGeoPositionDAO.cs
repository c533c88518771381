using System;
using Obvetor.ObraTix.Model.Entities.Devices;

namespace Obvetor.ObraTix.DAO.Facade.Devices
{
    /// <summary>
    /// DAO of GeoPosition records.
    /// </summary>
    public interface IGeoPositionDAO : IGenericDAO<GeoPosition>, System.ICloneable
    {
    }
}
