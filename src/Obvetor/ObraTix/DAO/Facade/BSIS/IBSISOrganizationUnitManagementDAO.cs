using System;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.DAO.Facade.BSIS
{
    /// <summary>
    /// DAO of BSISOrganizationUnitManagement records.
    /// </summary>
    public interface IBSISOrganizationUnitManagementDAO : IGenericDAO<BSISOrganizationUnitManagement>, IBaseDAO
    {
    }
}
