using System;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.DAO.Facade.BSIS
{
    /// <summary>
    /// DAO of BSISOrganizationUnitCrew records.
    /// </summary>
    public interface IBSISOrganizationUnitCrewDAO : IGenericDAO<BSISOrganizationUnitCrew>, IBaseDAO
    {
    }
}
