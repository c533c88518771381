using System;
using Obvetor.ObraTix.Model.Entities.Devices;

namespace Obvetor.ObraTix.DAO.Facade.Devices
{
    /// <summary>
    /// DAO of AVLURequest records.
    /// </summary>
    public interface IAVLURequestDAO : IGenericDAO<AVLURequest>, System.ICloneable
    {
    }
}
