using System;
using Obvetor.ObraTix.Model.Entities.EWID;

namespace Obvetor.ObraTix.DAO.Facade.EWID
{
    /// <summary>
    /// DAO of MeldunekRanni records.
    /// </summary>
    public interface IMeldunekRanniDAO : IGenericDAO<MeldunekRanni>, System.ICloneable
    {
    }
}
