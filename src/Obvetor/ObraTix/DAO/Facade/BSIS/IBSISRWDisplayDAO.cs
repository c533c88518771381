using System;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.DAO.Facade.BSIS
{
    /// <summary>
    /// DAO of BSISRWDisplay records.
    /// </summary>
    public interface IBSISRWDisplayDAO : IGenericDAO<BSISRWDisplay>, IBaseDAO
    {
    }
}
