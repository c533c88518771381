using System;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.DAO.Facade.BSIS
{
    /// <summary>
    /// DAO of BSISPersonLanguage records.
    /// </summary>
    public interface IBSISPersonLanguageDAO : IGenericDAO<BSISPersonLanguage>, IBaseDAO
    {
    }
}
