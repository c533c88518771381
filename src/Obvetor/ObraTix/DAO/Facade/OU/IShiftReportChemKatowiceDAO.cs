using Obvetor.ObraTix.Model.Entities.OU;
using System.Collections.Generic;
using System.Data;
using System;

namespace Obvetor.ObraTix.DAO.Facade.OU
{
    /// <summary>
    /// DAO for ShiftReportChemKatowice (implemented by ShiftReportChemKatowiceDAOImpl).
    /// </summary>
    public interface IShiftReportChemKatowiceDAO : IGenericDAO<ShiftReportChemKatowice>, System.ICloneable
    {
    }
}
