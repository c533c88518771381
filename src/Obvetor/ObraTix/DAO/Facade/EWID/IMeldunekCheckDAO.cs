using System;
using Obvetor.ObraTix.Model.Entities.EWID;

namespace Obvetor.ObraTix.DAO.Facade.EWID
{
    /// <summary>
    /// DAO of MeldunekCheck records.
    /// </summary>
    public interface IMeldunekCheckDAO : IGenericDAO<MeldunekCheck>, System.ICloneable
    {
    }
}
