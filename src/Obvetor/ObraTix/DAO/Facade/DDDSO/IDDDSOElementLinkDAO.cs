using System;
using Obvetor.ObraTix.Model.Entities.DDDSO;

namespace Obvetor.ObraTix.DAO.Facade.DDDSO
{
    /// <summary>
    /// DAO of DDDSOElementLink records.
    /// </summary>
    public interface IDDDSOElementLinkDAO : IGenericDAO<DDDSOElementLink>, System.ICloneable
    {
    }
}
