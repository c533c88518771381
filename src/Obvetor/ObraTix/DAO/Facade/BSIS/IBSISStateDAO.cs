using System;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.DAO.Facade.BSIS
{
    /// <summary>
    /// DAO of BSISState records.
    /// </summary>
    public interface IBSISStateDAO : IGenericDAO<BSISState>, IBaseDAO
    {
    }
}
