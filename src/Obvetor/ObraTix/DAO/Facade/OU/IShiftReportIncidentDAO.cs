using Obvetor.ObraTix.Model.Entities.OU;
using System.Collections.Generic;
using System.Data;
using System;

namespace Obvetor.ObraTix.DAO.Facade.OU
{
    /// <summary>
    /// DAO for ShiftReportIncident (implemented by ShiftReportIncidentDAOImpl).
    /// </summary>
    public interface IShiftReportIncidentDAO : IGenericDAO<ShiftReportIncident>, System.ICloneable
    {
    }
}
