using System;
using Obvetor.ObraTix.Model.Entities.DDDSO;

namespace Obvetor.ObraTix.DAO.Facade.DDDSO
{
    /// <summary>
    /// DAO of DDDSOElementLabel records.
    /// </summary>
    public interface IDDDSOElementLabelDAO : IGenericDAO<DDDSOElementLabel>, System.ICloneable
    {
    }
}
