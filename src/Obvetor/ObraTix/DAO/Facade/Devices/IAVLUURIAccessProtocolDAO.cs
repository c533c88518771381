using System;
using Obvetor.ObraTix.Model.Entities.Devices;

namespace Obvetor.ObraTix.DAO.Facade.Devices
{
    /// <summary>
    /// DAO of AVLUURIAccessProtocol records.
    /// </summary>
    public interface IAVLUURIAccessProtocolDAO : IGenericDAO<AVLUURIAccessProtocol>, System.ICloneable
    {
    }
}
