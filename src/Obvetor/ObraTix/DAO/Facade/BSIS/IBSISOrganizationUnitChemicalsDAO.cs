using System;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.DAO.Facade.BSIS
{
    /// <summary>
    /// DAO of BSISOrganizationUnitChemicals records.
    /// </summary>
    public interface IBSISOrganizationUnitChemicalsDAO : IGenericDAO<BSISOrganizationUnitChemicals>, IBaseDAO
    {
    }
}
