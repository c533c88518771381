using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.DAO.Facade.OU
{
    /// <summary>
    /// DAO for IShiftReport - Raport Dyżurny
    /// </summary>
    public interface IShiftReportDAO : IGenericDAO<ShiftReport>, System.ICloneable
    {
        /// <summary>
        /// Reads the CatSS entries of the shift report.
        /// </summary>
        List<ShiftReportCatSS> GetCatSISList(ShiftReport shiftReport);
        /// <summary>
        /// Reads the crews listed in the shift report.
        /// </summary>
        List<ShiftReportCrew> GetCrewList(ShiftReport shiftReport);
        /// <summary>
        /// Reads the incidents listed in the shift report.
        /// </summary>
        List<ShiftReportIncident> GetIncidentList(ShiftReport shiftReport);
        /// <summary>
        /// Metoda wczytuje obiekt z informacjami dodatkowymi raportu dyżurnego
        /// </summary>
        /// <param name="shiftReport">Obiekt raportu dyżurnago</param>
        /// <returns>Obiekt z informacjami dodatkowymi raportu dyżurnego</returns>
        ShiftReportKatowice GetShiftReportKatowice(ShiftReport shiftReport);
    }
}
