using System;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.DAO.Facade.BSIS
{
    /// <summary>
    /// DAO of BSISWithdraw records.
    /// </summary>
    public interface IBSISWithdrawDAO : IGenericDAO<BSISWithdraw>, IBaseDAO
    {
    }
}
