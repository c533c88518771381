using System;
using Obvetor.ObraTix.Model.Entities.EWID;

namespace Obvetor.ObraTix.DAO.Facade.EWID
{
    /// <summary>
    /// DAO of ReportCrewKWData records.
    /// </summary>
    public interface IReportCrewKWDataDAO : IGenericDAO<ReportCrewKWData>, System.ICloneable
    {
    }
}
