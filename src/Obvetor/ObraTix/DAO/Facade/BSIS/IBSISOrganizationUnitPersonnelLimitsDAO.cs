using System;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.DAO.Facade.BSIS
{
    /// <summary>
    /// DAO of BSISOrganizationUnitPersonnelLimits records.
    /// </summary>
    public interface IBSISOrganizationUnitPersonnelLimitsDAO : IGenericDAO<BSISOrganizationUnitPersonnelLimits>, IBaseDAO
    {
    }
}
