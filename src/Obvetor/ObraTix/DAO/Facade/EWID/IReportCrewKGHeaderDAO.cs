using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.EWID;

namespace Obvetor.ObraTix.DAO.Facade.EWID
{
    /// <summary>
    /// DAO for IReportCrewKGHeader
    /// </summary>
    public interface IReportCrewKGHeaderDAO : IGenericDAO<ReportCrewKGHeader>, System.ICloneable
    {
        /// <summary>
        /// Metoda wczytuje listę danych
        /// </summary>
        /// <param name="reportCrewKGHeader">Obiekt nagłówka raportu KODR</param>
        /// <returns>Lista obiektów ReportCrewKGData</returns>
        List<ReportCrewKGData> GetDataList(ReportCrewKGHeader reportCrewKGHeader);
    }
}
