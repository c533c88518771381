using System;
using Obvetor.ObraTix.Model.Entities.EWID;

namespace Obvetor.ObraTix.DAO.Facade.EWID
{
    /// <summary>
    /// DAO of DID records.
    /// </summary>
    public interface IDIDDAO : IGenericDAO<DID>, System.ICloneable
    {
    }
}
