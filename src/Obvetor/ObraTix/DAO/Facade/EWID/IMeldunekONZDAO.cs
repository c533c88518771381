using System;
using Obvetor.ObraTix.Model.Entities.EWID;

namespace Obvetor.ObraTix.DAO.Facade.EWID
{
    /// <summary>
    /// DAO of MeldunekONZ records.
    /// </summary>
    public interface IMeldunekONZDAO : IGenericDAO<MeldunekONZ>, System.ICloneable
    {
    }
}
