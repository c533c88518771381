using System;
using Obvetor.ObraTix.Model.Entities.EWID;

namespace Obvetor.ObraTix.DAO.Facade.EWID
{
    /// <summary>
    /// DAO of ReportCrewKGData records.
    /// </summary>
    public interface IReportCrewKGDataDAO : IGenericDAO<ReportCrewKGData>, System.ICloneable
    {
    }
}
