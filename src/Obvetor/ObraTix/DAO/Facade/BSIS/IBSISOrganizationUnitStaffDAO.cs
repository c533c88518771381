using System;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.DAO.Facade.BSIS
{
    /// <summary>
    /// DAO of BSISOrganizationUnitStaff records.
    /// </summary>
    public interface IBSISOrganizationUnitStaffDAO : IGenericDAO<BSISOrganizationUnitStaff>, IBaseDAO
    {
    }
}
