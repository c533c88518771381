using System;
using Obvetor.ObraTix.Model.Entities.Reserves;

namespace Obvetor.ObraTix.DAO.Facade.Reserves
{
    /// <summary>
    /// DAO of BSISReserveStatus records.
    /// </summary>
    public interface IBSISReserveStatusDAO : IGenericDAO<BSISReserveStatus>, System.ICloneable
    {
    }
}
