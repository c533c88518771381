using System;
using Obvetor.ObraTix.Model.Entities.EWID;

namespace Obvetor.ObraTix.DAO.Facade.EWID
{
    /// <summary>
    /// DAO of ReportLog records.
    /// </summary>
    public interface IReportLogDAO : IGenericDAO<ReportLog>, System.ICloneable
    {
    }
}
