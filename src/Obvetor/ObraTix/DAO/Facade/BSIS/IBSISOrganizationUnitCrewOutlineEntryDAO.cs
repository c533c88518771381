using System;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.DAO.Facade.BSIS
{
    /// <summary>
    /// DAO of BSISOrganizationUnitCrewOutlineEntry records.
    /// </summary>
    public interface IBSISOrganizationUnitCrewOutlineEntryDAO : IGenericDAO<BSISOrganizationUnitCrewOutlineEntry>, IBaseDAO
    {
    }
}
