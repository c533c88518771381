using System;
using System.Data;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.Reserves;
using Obvetor.ObraTix.Model.Entities.Dictionaries;

namespace Obvetor.ObraTix.DAO.Facade.OU
{
    /// <summary>
    /// DAO for IOrganizationUnit
    /// </summary>
    public interface IOrganizationUnitDAO : IGenericDAO<OrganizationUnit>, System.ICloneable
    {
        /// <summary>
        /// Czy funkcja KDR (funkcja przypisana do zasobu client - nie do osoby) jest wykorzystywana w podanym podmiocie AVLU.
        /// Można sprawdzać tylko w KG i KW.
        /// Nie powinno się używać w innych formach.
        /// </summary>
        /// <param name="ou">podmiot AVLU</param>
        /// <param name="crewFxId">KDR</param>
        /// <returns>czy jest w konspekcie?</returns>
        bool IsCrewFunctionInOutline(OrganizationUnit ou, long crewFxId);
        /// <summary>
        /// Metoda odczytuje z bazy danych dane o personelu podmiotu AVLU
        /// </summary>
        /// <param name="ou">Obiekt podmiotu AVLU</param>
        /// <returns>Obiekt BSISOrganizationUnitStaff - personel podmiotu</returns>
        BSISOrganizationUnitStaff GetStaffForOU(OrganizationUnit ou);
        /// <summary>
        /// Metoda odczytuje z bazy danych limity dla personelu podmiotu AVLU
        /// </summary>
        /// <param name="ou">Obiekt podmiotu AVLU</param>
        /// <returns>Obiekt BSISOrganizationUnitPersonnelLimits - limity dla personelu podmiotu</returns>
        BSISOrganizationUnitPersonnelLimits GetPersonnelLimitsForOU(OrganizationUnit ou);
        /// <summary>
        /// Metoda odczytuje z bazy danych limity województwa dla podmiotu AVLU
        /// </summary>
        /// <param name="ou">Obiekt podmiotu AVLU</param>
        /// <returns>Obiekt BSISOrganizationUnitVoivodeshipLimits - limity województwa dla podmiotu</returns>
        BSISOrganizationUnitVoivodeshipLimits GetVoivodeshipLimitsForOU(OrganizationUnit ou);
        /// <summary>
        /// Metoda odczytuje z bazy danych limity obsady dla podmiotu AVLU
        /// </summary>
        /// <param name="ou">Obiekt podmiotu AVLU</param>
        /// <returns>Obiekt BSISOrganizationUnitStaffLimits - limity obsady dla podmiotu</returns>
        BSISOrganizationUnitStaffLimits GetStaffLimitsForOU(OrganizationUnit ou);
        /// <summary>
        /// Deletes the unit together with its contact object, unlike the generic delete from
        /// IGenericDAO. Returns a bool with the outcome.
        /// </summary>
        bool DeleteWithContactObject(OrganizationUnit o);
        /// <summary>
        /// Transactional overload: it uses the caller's transaction, so the unit and contact
        /// deletions commit or roll back with the caller's other statements.
        /// </summary>
        bool DeleteWithContactObject(OrganizationUnit o, IDbTransaction transaction);
        /// <summary>
        /// Reads the single address record of the unit, returning one object rather than a list.
        /// </summary>
        OrganizationUnitAddress GetAddressForOU(OrganizationUnit ou);
        /// <summary>
        /// Reads the PSP-specific data of the unit as a single object.
        /// </summary>
        OrganizationUnitPSP GetPSPDataForOU(OrganizationUnit ou);
        /// <summary>
        /// Metoda pobiera listę obiektów powiązań 'OrganizationUnit 2 OrganizationUnit'.
        /// </summary>
        /// <param name="ou">Jednostka.</param>
        /// <returns>Lista obiektów powiązań 'OrganizationUnit 2 OrganizationUnit'.</returns>
        List<OrganizationUnit2OrganizationUnit> GetOrganizationUnit2OrganizationUnitList(OrganizationUnit ou);
        /// <summary>
        /// Metoda pobiera listę współpracujących jednostek
        /// </summary>
        /// <param name="ou">Jednostka.</param>
        /// <param name="cooperationType">Typ współpracy.</param>
        /// <returns>Lista obiektów 'OrganizationUnit'.</returns>
        List<OrganizationUnit> GetCooperatingUnitListByType(OrganizationUnit ou, UnitsCooperationType cooperationType);
        /// <summary>
        /// Takes no cooperation type, unlike GetCooperatingUnitListByType. Callers that need only
        /// one kind of cooperation should use the typed overload.
        /// </summary>
        List<OrganizationUnit> GetCooperatingUnits(OrganizationUnit ou);
        /// <summary>
        /// Metoda pobierająca listę powiązań 'jednostka 2 funkcja zarządzająca'
        /// </summary>
        /// <param name="ou">Obiekt ou.</param>
        /// <returns>Lista powiązań 'jednostka 2 funkcja zarządzająca'.</returns>
        List<BSISOrganizationUnitManagement> GetBsisOUManagementList(OrganizationUnit ou);
        /// <summary>
        /// Metoda wczytuje listę osób podmiotu do obsadzenia funkcji zarządzających
        /// </summary>
        /// <param name="ou">Obiekt podmiotu AVLU reprezentujący rzeczywistą jednostkę</param>
        /// <returns>Lista obiektów dostępnych personelu przypisanego do podmiotu do obsadzania funkcji zarządzania</returns>
        List<BSISPerson> GetManagementList(OrganizationUnit ou);
        /// <summary>
        /// Metoda pobierająca listę powiązań 'jednostka 2 zespół'
        /// </summary>
        /// <param name="ou">Obiekt ou.</param>
        /// <returns>Lista powiązań 'jednostka 2 zespół'.</returns>
        List<BSISOrganizationUnitCrew> GetBsisOUCrewList(OrganizationUnit ou);
        /// <summary>
        /// Metoda wczytuje listę osób podmiotu do obsadzenia funkcji zespołu operacyjnego
        /// </summary>
        /// <param name="ou">Obiekt podmiotu AVLU reprezentujący rzeczywistą jednostkę</param>
        /// <returns>Lista obiektów dostępnych personelu przypisanego do podmiotu do obsadzania funkcji zespołu operacyjnego</returns>
        List<BSISPerson> GetCrewList(OrganizationUnit ou);
        /// <summary>
        /// Pobranie listy powiązań 'jednostka 2 magazyn'
        /// </summary>
        /// <param name="ou">Obiekt jednostki AVLU</param>
        /// <returns>Lista powiązań 'jednostka 2 magazyn'</returns>
        List<BSISStorage> GetStorageList(OrganizationUnit ou);
        /// <summary>
        /// Pobierz listę chemikaliów jednostki
        /// </summary>
        /// <param name="ou">Jednostka</param>
        /// <returns>Lista chemikaliów jednostki</returns>
        List<BSISOrganizationUnitChemicals> GetBsisOUChemicalsList(OrganizationUnit ou);
        /// <summary>
        /// Reads the BT parameter entries of the unit as OrganizationUnitBTParams objects.
        /// </summary>
        List<OrganizationUnitBTParams> GetBTParamsList(OrganizationUnit ou);
        /// <summary>
        /// Metoda wczytuje listę zasobów jednostki.
        /// </summary>
        /// <param name="ou">Obiekt jednostki AVLU.</param>
        /// <returns>Lista zasobów jednostki.</returns>
        List<Reserve> GetReserveList(OrganizationUnit ou);
        /// <summary>
        /// Metoda wczytuje listę powiązań widoczności zasobu dla jednostek OU.
        /// </summary>
        /// <param name="ou">Obiekt jednostki AVLU.</param>
        /// <returns>Lista powiązań widoczności zasobu dla jednostek OU.</returns>
        List<ReserveVisibility> GetReserveVisibilityList(OrganizationUnit ou);
        /// <summary>
        /// Metoda wczytuje listę chronionych ADM jednostki.
        /// </summary>
        /// <param name="ou">Obiekt jednostki AVLU.</param>
        /// <returns>Lista chronionych ADM jednostki.</returns>
        List<OrganizationUnitProtectedADM> GetProtectedADMList(OrganizationUnit ou);
        /// <summary>
        /// Pobiera z bazy danych szablon zespołu operacyjnego KDR
        /// </summary>
        /// <param name="ou">Obiekt jednostki AVLU</param>
        /// <returns>Lista obiektów szablonu zespołu operacyjnego KDR</returns>
        List<BSISOrganizationUnitCrewTemplate> GetCrewTemplate(OrganizationUnit ou);
        /// <summary>
        /// Pobranie listy klientów usługi APU podmiotu AVLU.
        /// </summary>
        /// <param name="ou">Obiekt podmiotu AVLU</param>
        /// <returns>Lista klientów usługi APU</returns>
        List<OrganizationUnitClient> GetClientList(OrganizationUnit ou);
    }
}
