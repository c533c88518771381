using System;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.DAO.Facade.BSIS
{
    /// <summary>
    /// DAO of BSISElementParameter records.
    /// </summary>
    public interface IBSISElementParameterDAO : IGenericDAO<BSISElementParameter>, IBaseDAO
    {
    }
}
