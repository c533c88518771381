/*
 * Adds to generic storage CRUD a lookup of the BSIS elements tied to a storage.
 */
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.BSIS;
namespace Obvetor.ObraTix.DAO.Facade.BSIS
{
  public interface IBSISStorageDAO : IGenericDAO<BSISStorage>, IBaseDAO
  {
    #region Gets
    List<BSISElement> GetBsisList(BSISStorage bsisStorage);
    #endregion
  }
}
