using System;
using Obvetor.ObraTix.Model.Entities.Devices;

namespace Obvetor.ObraTix.DAO.Facade.Devices
{
    /// <summary>
    /// DAO of AVLUURIResource2AccessProtocol records.
    /// </summary>
    public interface IAVLUURIResource2AccessProtocolDAO : IGenericDAO<AVLUURIResource2AccessProtocol>, System.ICloneable
    {
    }
}
