using System;
using Obvetor.ObraTix.Model.Entities.EWID;

namespace Obvetor.ObraTix.DAO.Facade.EWID
{
    /// <summary>
    /// DAO of DIDTpl records.
    /// </summary>
    public interface IDIDTplDAO : IGenericDAO<DIDTpl>, System.ICloneable
    {
    }
}
