using System.Collections.Generic;
using System.Collections;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.DataModelFacades
{
    ///<summary>
    /// Interfejs szkieletu dostępu do hierarchii organizacyjnej
    /// </summary>
    public interface IOUDictionaryFramework
    {
        /// <summary>
        /// Drops the state held by this organisation unit framework. This interface has paired Get
        /// and GetAll methods and notification-only AddOU, UpdateOU and RemoveOU methods. After
        /// Kill, none of them should be called on this instance, and a fresh framework must be
        /// obtained instead.
        /// </summary>
        void Kill();

        /// <summary>
        /// Pobranie do edycji n-krotki OrganizationUnitEnt reprezentującej jednostkę organizacyjną o podanym Id.
        /// </summary>
        /// <param name="ouId">Id pobieranej krotki do edycji</param>
        OrganizationUnit GetOUByIdEditable(long ouId);

        /// <summary>
        /// Pobranie n-krotki OrganizationUnitEnt reprezentującej jednostkę organizacyjną o o podanym Id.
        /// </summary>
        /// <param name="ouId">Id pobieranej krotki</param>
        OrganizationUnit GetOUById(long ouId);
        
        /// <summary>
        /// Pobranie listy n-krotek OrganizationUnitEnt o podanych Id.
        /// </summary>
        /// <param name="ouIds">Id pobieranych krotek</param>
        List<OrganizationUnit> GetOUsByIds(List<long> ouIds);

        /// <summary>
        /// Pobranie listy n-krotek OrganizationUnitEnt dla podanego obszaru działalności.
        /// </summary>
        /// <param name="adm">Obszar działalności z którym powiązane są instytucje</param>
        List<OrganizationUnit> GetAllOUsByADM(ADM adm);
        
        /// <summary>
        /// Pobranie listy n-krotek OrganizationUnitEnt dla podanego obszaru działalności.
        /// </summary>
        /// <param name="adm">Obszar działalności z którym powiązane są instytucje</param>
        List<OrganizationUnit> GetOUsByADM(ADM adm);
        
        /// <summary>
        /// Pobranie listy n-krotek OrganizationUnitEnt dla podanego obszaru służby.
        /// </summary>
        /// <param name="service">Obszar służby z którym powiązane są instytucje</param>
        List<OrganizationUnit> GetAllOUsByService(OUServiceDictionaryValue service);
        
        /// <summary>
        /// Pobranie listy n-krotek OrganizationUnitEnt dla podanego obszaru służby.
        /// </summary>
        /// <param name="service">Obszar służby z którym powiązane są instytucje</param>
        List<OrganizationUnit> GetOUsByService(OUServiceDictionaryValue service);

        /// <summary>
        /// Pobranie listy n-krotek OrganizationUnitEnt dla podanego rodzaju instytucji.
        /// </summary>
        /// <param name="ouType">Rodzaj instytucji</param>
        List<OrganizationUnit> GetAllOUsByType(OUTypeDictionaryValue ouType);
        
        /// <summary>
        /// Pobranie listy n-krotek OrganizationUnitEnt dla podanego rodzaju instytucji.
        /// </summary>
        /// <param name="ouType">Rodzaj instytucji</param>
        List<OrganizationUnit> GetOUsByType(OUTypeDictionaryValue ouType);
        
        /// <summary>
        /// Pobranie listy n-krotek OrganizationUnitEnt dla podanego identyfikatora instytucji nadrzędnej.
        /// </summary>
        /// <param name="parentId">Identyfikator instytucji nadrzędnej</param>
        /// <param name="ouTypeId">Rodzaj instytucji</param>
        List<OrganizationUnit> GetAllOUsByParentId(long parentId, long? ouTypeId = null);

        /// <summary>
        /// Pobranie do edycji listy n-krotek OrganizationUnitEnt dla podanego identyfikatora instytucji nadrzędnej.
        /// </summary>
        /// <param name="parentId">Identyfikator instytucji nadrzędnej</param>
        /// <param name="ouTypeId">Rodzaj instytucji</param>
        List<OrganizationUnit> GetAllOUsByParentIdEditable(long parentId, long? ouTypeId);
        
        /// <summary>
        /// Pobranie listy n-krotek OrganizationUnitEnt dla podanego identyfikatora instytucji nadrzędnej.
        /// </summary>
        /// <param name="parentId">Identyfikator instytucji nadrzędnej</param>
        /// <param name="ouTypeId">Rodzaj instytucji</param>
        List<OrganizationUnit> GetOUsByParentId(long parentId, long? ouTypeId = null);

        /// <summary>
        /// Pobranie listy n-krotek OrganizationUnitEnt dla podanego identyfikatora instytucji nadrzędnej.
        /// </summary>
        /// <param name="parentId">Identyfikator instytucji nadrzędnej</param>
        /// <param name="ouTypeId">Rodzaj instytucji</param>
        List<OrganizationUnit> GetRecursiveOUsByParentId(long parentId, long? ouTypeId = null);
        
        /// <summary>
        /// Pobranie listy n-krotek OrganizationUnitEnt dla podanej listy identyfikatorów instytucji nadrzędnych.
        /// </summary>
        /// <param name="parentIds">Lista identyfikatorów instytucji nadrzędnych</param>
        /// <param name="ouTypeId">Rodzaj instytucji</param>
        List<OrganizationUnit> GetAllOUsByParentIds(List<long> parentIds, long? ouTypeId);

        /// <summary>
        /// Zwraca listę n-krotek OrganizationUnitEnt będących instytucjami-rodzicami dla instytucji-dziecka o podanym Id.
        /// </summary>
        List<OrganizationUnit> GetOUParentsByChildId(long childId);
        
        /// <summary>
        /// Pobranie listy n-krotek OrganizationUnitEnt będących korzeniami hierarchii dla danego obszaru służby.
        /// </summary>
        /// <param name="service">Obiekt encji obszaru służby</param>
        List<OrganizationUnit> GetAllRootsByService(OUServiceDictionaryValue service = null);

        /// <summary>
        /// Pobranie listy n-krotek OrganizationUnitEnt będących korzeniami hierarchii dla danego obszaru służby.
        /// </summary>
        /// <param name="service">Obiekt encji obszaru służby</param>
        List<OrganizationUnit> GetRootsByService(OUServiceDictionaryValue service = null);

        /// <summary>
        /// Powiadomienie, że jednostka o tym Id została dodana
        /// </summary>
        /// <param name="ouId">Id jednostki</param>
        void AddOU(long ouId);
        
        /// <summary>
        /// Powiadomienie, że jednostka o tym Id została zmieniona
        /// </summary>
        /// <param name="ouId">Id jednostki</param>
        void UpdateOU(long ouId);

        /// <summary>
        /// Powiadomienie, że jednostka o tym Id została usunięta
        /// </summary>
        /// <param name="ouId">Id jednostki</param>
        void RemoveOU(long ouId);

        /// <summary>
        /// Pobranie listy n-krotek OrganizationUnitEnt o nazwie lub numerze jaki zawiera podany filtr.
        /// </summary>
        /// <param name="name">Nazwa jednostki organizacyjnej</param>
        /// <param name="number">Numer identyfikujący jednostkę organizacyjną</param>
        /// <param name="cprOnly">Flaga filtru, wybierz wyłącznie CPR</param>
        List<OrganizationUnit> GetAllOUsByNameOrNumber(string name, string number, bool cprOnly);
        
        /// <summary>
        /// Pobranie listy n-krotek OrganizationUnitEnt o nazwie lub numerze jaki zawiera podany filtr.
        /// </summary>
        /// <param name="name">Nazwa jednostki organizacyjnej</param>
        /// <param name="number">Numer identyfikujący jednostkę organizacyjną</param>
        /// <param name="cprOnly">Flaga filtru, wybierz wyłącznie CPR</param>
        List<OrganizationUnit> GetOUsByNameOrNumber(string name, string number, bool cprOnly);

        /// <summary>
        /// Pobranie listy jednostek na podstawie id jednostki z hierarchii powyżej (koleje ID 1 = OBVETOR)
        /// </summary>
        /// <param name="dbProd">Id jednostki z hierarchii nadrzędnej</param>
        List<OrganizationUnit> GetOUsByDbProd(int dbProd);

        /// <summary>
        /// Czy jednostka o id parentOUId jest matką jednostki o Id childOUId.
        /// </summary>
        bool CheckConnectionBetweenOUs(OrganizationUnit parentOU, OrganizationUnit childOU);

        /// <summary>
        /// Czy jednostka o id parentOUId jest matką jednostki o Id childOUId.
        /// </summary>
        bool CheckConnectionBetweenOUs(long parentOUId, long childOUId);

		/// <summary>
		/// Pobiera tablicę Hashtable identyfilatorów Organization Units na podstawie przekazanego filtra whereClause. 
		/// Tabela mieści się w kolumnie innego rekordu selecta oraz jest zakodowana.
		/// </summary>
		Hashtable GetOrganizationUnitsIdsByFilterWhereClause(string whereClause);
    }
}
