using System;
using Obvetor.ObraTix.Model.Entities.Reserves;

namespace Obvetor.ObraTix.DAO.Facade.Reserves
{
    /// <summary>
    /// DAO of ReserveVisibility records.
    /// </summary>
    public interface IReserveVisibilityDAO : IGenericDAO<ReserveVisibility>, System.ICloneable
    {
    }
}
