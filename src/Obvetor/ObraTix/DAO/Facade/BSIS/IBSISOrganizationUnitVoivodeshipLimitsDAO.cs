using System;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.DAO.Facade.BSIS
{
    /// <summary>
    /// DAO of BSISOrganizationUnitVoivodeshipLimits records.
    /// </summary>
    public interface IBSISOrganizationUnitVoivodeshipLimitsDAO : IGenericDAO<BSISOrganizationUnitVoivodeshipLimits>, IBaseDAO
    {
    }
}
