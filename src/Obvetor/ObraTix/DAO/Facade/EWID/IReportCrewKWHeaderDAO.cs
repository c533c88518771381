using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.EWID;

namespace Obvetor.ObraTix.DAO.Facade.EWID
{
    /// <summary>
    /// DAO for IReportCrewKWHeader
    /// </summary>
    public interface IReportCrewKWHeaderDAO : IGenericDAO<ReportCrewKWHeader>, System.ICloneable
    {
        /// <summary>
        /// Metoda wczytuje listę danych
        /// </summary>
        /// <param name="reportCrewKWHeader">Obiekt nagłówka raportu Kodr WOD</param>
        /// <returns>Lista obiektów ReportCrewKWData</returns>
        List<ReportCrewKWData> GetDataList(ReportCrewKWHeader reportCrewKWHeader);
    }
}
