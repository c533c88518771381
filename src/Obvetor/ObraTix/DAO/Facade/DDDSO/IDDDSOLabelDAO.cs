using System;
using Obvetor.ObraTix.Model.Entities.DDDSO;

namespace Obvetor.ObraTix.DAO.Facade.DDDSO
{
    /// <summary>
    /// DAO of DDDSOLabel records.
    /// </summary>
    public interface IDDDSOLabelDAO : IGenericDAO<DDDSOLabel>, System.ICloneable
    {
    }
}
