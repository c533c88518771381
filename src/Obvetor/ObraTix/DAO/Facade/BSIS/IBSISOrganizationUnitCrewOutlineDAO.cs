/*
 * Adds to the generic read, create, update and delete operations for crew outlines a lookup of the
 * entries belonging to one outline.
 */
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.BSIS;
namespace Obvetor.ObraTix.DAO.Facade.BSIS
{
  public interface IBSISOrganizationUnitCrewOutlineDAO : IGenericDAO<BSISOrganizationUnitCrewOutline>, IBaseDAO
  {
    #region Gets
    List<BSISOrganizationUnitCrewOutlineEntry> GetCrewOutlineEntryList(BSISOrganizationUnitCrewOutline bsisOrganizationUnitCrewOutline);
    #endregion
  }
}
