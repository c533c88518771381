/*
 * Adds to generic report-header CRUD the reads of a header's data rows and its source rows.
 */
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.BSIS;
namespace Obvetor.ObraTix.DAO.Facade.BSIS
{
  public interface IBTReportHeaderDAO : IGenericDAO<BTReportHeader>, IBaseDAO
  {
    #region Gets
    List<BTReportData> GetDataList(BTReportHeader btReportHeader);
    List<BTReportSource> GetSourceList(BTReportHeader btReportHeader);
    #endregion
  }
}
