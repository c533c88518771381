using System;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.DAO.Facade.BSIS
{
    /// <summary>
    /// DAO of BSISPersonSpeciality records.
    /// </summary>
    public interface IBSISPersonSpecialityDAO : IGenericDAO<BSISPersonSpeciality>, IBaseDAO
    {
    }
}
