using System;
using Obvetor.ObraTix.Model.Entities.EWID;

namespace Obvetor.ObraTix.DAO.Facade.EWID
{
    /// <summary>
    /// DAO of DIDNoteTpl records.
    /// </summary>
    public interface IDIDNoteTplDAO : IGenericDAO<DIDNoteTpl>, System.ICloneable
    {
    }
}
