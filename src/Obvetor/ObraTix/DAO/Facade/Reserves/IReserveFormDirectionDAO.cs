using System;
using Obvetor.ObraTix.Model.Entities.Reserves;

namespace Obvetor.ObraTix.DAO.Facade.Reserves
{
    /// <summary>
    /// DAO of ReserveFormDirection records.
    /// </summary>
    public interface IReserveFormDirectionDAO : IGenericDAO<ReserveFormDirection>, System.ICloneable
    {
    }
}
