using Obvetor.ObraTix.Model.Entities.OU;
using System.Collections.Generic;
using System.Data;
using System;

namespace Obvetor.ObraTix.DAO.Facade.OU
{
    /// <summary>
    /// DAO for ShiftReportCatSS (implemented by ShiftReportCatSSDAOImpl).
    /// </summary>
    public interface IShiftReportCatSSDAO : IGenericDAO<ShiftReportCatSS>, System.ICloneable
    {
    }
}
