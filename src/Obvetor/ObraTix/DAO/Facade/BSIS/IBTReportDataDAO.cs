using System;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.DAO.Facade.BSIS
{
    /// <summary>
    /// DAO of BTReportData records.
    /// </summary>
    public interface IBTReportDataDAO : IGenericDAO<BTReportData>, IBaseDAO
    {
    }
}
