using System;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.DAO.Facade.BSIS
{
    /// <summary>
    /// DAO of BSISLogistic records.
    /// </summary>
    public interface IBSISLogisticDAO : IBSISGenericDAO<BSISLogistic>, IGenericDAO<BSISLogistic>, IBaseDAO
    {
    }
}
