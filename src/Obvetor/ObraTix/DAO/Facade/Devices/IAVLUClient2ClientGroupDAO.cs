using System;
using Obvetor.ObraTix.Model.Entities.Devices;

namespace Obvetor.ObraTix.DAO.Facade.Devices
{
    /// <summary>
    /// DAO of AVLUClient2ClientGroup records.
    /// </summary>
    public interface IAVLUClient2ClientGroupDAO : IGenericDAO<AVLUClient2ClientGroup>, System.ICloneable
    {
    }
}
