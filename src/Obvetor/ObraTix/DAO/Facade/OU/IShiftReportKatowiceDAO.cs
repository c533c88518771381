using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.DAO.Facade.OU
{
    /// <summary>
    /// DAO for IShiftReportKatowice - Raport Dyżurny
    /// </summary>
    public interface IShiftReportKatowiceDAO : IGenericDAO<ShiftReportKatowice>, System.ICloneable
    {
        /// <summary>
        /// Metoda wczytuje listę związków toksycxznych
        /// </summary>
        /// <param name="shiftReportKatowice">Obiekt informacji dodatkowych raportu dyżurnego</param>
        /// <returns>Lista z obiektami ShiftReportChemKatowice</returns>
        List<ShiftReportChemKatowice> GetChemicalList(ShiftReportKatowice shiftReportKatowice);
    }
}
