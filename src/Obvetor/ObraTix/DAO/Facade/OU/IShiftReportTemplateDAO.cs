using Obvetor.ObraTix.Model.Entities.OU;
using System.Collections.Generic;
using System.Data;
using System;

namespace Obvetor.ObraTix.DAO.Facade.OU
{
    /// <summary>
    /// DAO for ShiftReportTemplate (implemented by ShiftReportTemplateDAOImpl).
    /// </summary>
    public interface IShiftReportTemplateDAO : IGenericDAO<ShiftReportTemplate>, System.ICloneable
    {
    }
}
