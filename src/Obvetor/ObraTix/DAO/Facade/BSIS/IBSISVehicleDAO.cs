/*
 * Adds to generic vehicle CRUD the vehicle's crew records, its crew templates and the persons
 * forming the crew.
 */
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.BSIS;
namespace Obvetor.ObraTix.DAO.Facade.BSIS
{
  public interface IBSISVehicleDAO : IBSISGenericDAO<BSISVehicle>, IGenericDAO<BSISVehicle>, IBaseDAO
  {
    #region Gets
    List<BSISVehicleCrew> GetBsisVehicleCrewList(BSISVehicle bsisVehicle);
    List<BSISVehicleCrewTemplate> GetBsisVehicleCrewTemplateList(BSISVehicle bsisVehicle);
    /// <summary>
    /// Returns the BSISPerson objects, whereas GetBsisVehicleCrewList returns the crew link
    /// records.
    /// </summary>
    List<BSISPerson> GetCrewList(BSISVehicle bsisVehicle);
    #endregion
  }
}
