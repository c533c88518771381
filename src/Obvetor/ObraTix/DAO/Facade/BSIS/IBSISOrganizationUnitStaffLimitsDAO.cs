using System;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.DAO.Facade.BSIS
{
    /// <summary>
    /// DAO of BSISOrganizationUnitStaffLimits records.
    /// </summary>
    public interface IBSISOrganizationUnitStaffLimitsDAO : IGenericDAO<BSISOrganizationUnitStaffLimits>, IBaseDAO
    {
    }
}
