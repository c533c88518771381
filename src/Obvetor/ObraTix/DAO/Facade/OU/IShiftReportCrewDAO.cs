using Obvetor.ObraTix.Model.Entities.OU;
using System.Collections.Generic;
using System.Data;
using System;

namespace Obvetor.ObraTix.DAO.Facade.OU
{
    /// <summary>
    /// DAO for ShiftReportCrew (implemented by ShiftReportCrewDAOImpl).
    /// </summary>
    public interface IShiftReportCrewDAO : IGenericDAO<ShiftReportCrew>, System.ICloneable
    {
    }
}
