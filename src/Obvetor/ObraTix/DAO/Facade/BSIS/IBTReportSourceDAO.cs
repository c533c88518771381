using System;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.DAO.Facade.BSIS
{
    /// <summary>
    /// DAO of BTReportSource records.
    /// </summary>
    public interface IBTReportSourceDAO : IGenericDAO<BTReportSource>, IBaseDAO
    {
    }
}
