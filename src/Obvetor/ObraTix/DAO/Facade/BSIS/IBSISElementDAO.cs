using System;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.DAO.Facade.BSIS
{
    /// <summary>
    /// DAO of BSISElement records.
    /// </summary>
    public interface IBSISElementDAO : IBSISGenericDAO<BSISElement>, IGenericDAO<BSISElement>, IBaseDAO
    {
    }
}
