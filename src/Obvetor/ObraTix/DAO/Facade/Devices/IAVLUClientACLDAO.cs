using System;
using Obvetor.ObraTix.Model.Entities.Devices;

namespace Obvetor.ObraTix.DAO.Facade.Devices
{
    /// <summary>
    /// DAO of AVLUClientACL records.
    /// </summary>
    public interface IAVLUClientACLDAO : IGenericDAO<AVLUClientACL>, System.ICloneable
    {
    }
}
