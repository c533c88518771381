using System;
using Obvetor.ObraTix.Model.Entities.Reserves;

namespace Obvetor.ObraTix.DAO.Facade.Reserves
{
    /// <summary>
    /// DAO of ReserveStatus records.
    /// </summary>
    public interface IReserveStatusDAO : IGenericDAO<ReserveStatus>, System.ICloneable
    {
    }
}
