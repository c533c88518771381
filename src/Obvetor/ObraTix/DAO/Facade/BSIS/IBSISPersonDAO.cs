/*
 * Provides data access for BSIS persons on top of generic CRUD. It can delete a person together
 * with their contact object. It also reads the person's courses, specialities and languages, and
 * their roles as management or crew of organization units and vehicles.
 */
using System.Collections.Generic;
using System.Data;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.Contacts;
using Obvetor.ObraTix.Model.Entities.OU;
namespace Obvetor.ObraTix.DAO.Facade.BSIS
{
  public interface IBSISPersonDAO : IBSISGenericDAO<BSISPerson>,IGenericDAO<BSISPerson>,  IBaseDAO
  {
    /// <summary>
    /// The second overload joins a transaction the caller supplies, so this deletion can commit or
    /// roll back with other work.
    /// </summary>
    bool DeleteWithContactObject(BSISPerson o);
    bool DeleteWithContactObject(BSISPerson o, IDbTransaction transaction);
    #region Gets
    ContactObject GetContactObjectForBSISPerson(BSISPerson bsisPerson);
    List<BSISPersonCourses> GetCoursesList(BSISPerson bsisPerson);
    List<BSISPersonSpeciality> GetSpecialityList(BSISPerson bsisPerson);
    List<BSISPersonLanguage> GetLanguageList(BSISPerson bsisPerson);
    /// <summary>
    /// Each role is offered at two levels: the BSIS link records, and the OrganizationUnit or
    /// BSISVehicle objects themselves.
    /// </summary>
    List<BSISOrganizationUnitManagement> GetBsisOUManagementList(BSISPerson bsisPerson);
    List<OrganizationUnit> GetManagementOUList(BSISPerson bsisPerson);
    List<BSISOrganizationUnitCrew> GetBsisOUCrewList(BSISPerson bsisPerson);
    List<OrganizationUnit> GetCrewOUList(BSISPerson bsisPerson);
    List<BSISVehicleCrew> GetBsisVehicleCrewList(BSISPerson bsisPerson);
    List<BSISVehicle> GetCrewVehicleList(BSISPerson bsisPerson);
    #endregion
  }
}
