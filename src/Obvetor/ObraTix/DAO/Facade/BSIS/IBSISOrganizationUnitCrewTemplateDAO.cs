using System;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.DAO.Facade.BSIS
{
    /// <summary>
    /// DAO of BSISOrganizationUnitCrewTemplate records.
    /// </summary>
    public interface IBSISOrganizationUnitCrewTemplateDAO : IGenericDAO<BSISOrganizationUnitCrewTemplate>, IBaseDAO
    {
    }
}
