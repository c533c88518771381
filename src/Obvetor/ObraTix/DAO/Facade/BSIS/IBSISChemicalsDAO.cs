using System;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.DAO.Facade.BSIS
{
    /// <summary>
    /// DAO of BSISChemicals records.
    /// </summary>
    public interface IBSISChemicalsDAO : IBSISGenericDAO<BSISChemicals>, IGenericDAO<BSISChemicals>, IBaseDAO
    {
    }
}
