#region

using System.Collections;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.OU;

#endregion

namespace Obvetor.ObraTix.Services.Facade.Dictionaries
{
    /// <summary>
    /// Contract for reading organisational units and their hierarchy; every lookup is keyed by ids,
    /// types or services, and the aliveValuesOnly flag narrows results to live records.
    /// </summary>
    public interface IOUDictionaryService
        : IGenericBusinessService<ISharedServicesFactory>
    {
        OrganizationUnit GetOUById(long ouId);
        List<OrganizationUnit> GetOUsByIds(List<long> ouIds);
        List<OrganizationUnit> GetOUsByADM(long admId, bool aliveValuesOnly);
        List<OrganizationUnit> GetOUsByService(long serviceId, bool aliveValuesOnly);
        List<OrganizationUnit> GetOUsByOUType(long serviceTypeId, bool aliveValuesOnly);

        /// <summary>
        /// Качва списъкът с ОЕ, които могат да бъдат корени в дървото на ОЕ за посочената дейност (serviceId).
        /// Тази дейност може да е нямаща посочена професионална група - тя е за ОЕ от вида ОЕ123В. 
        /// </summary>
        /// <remarks>
        /// За избраната дейност се извличат ОЕ, които не фигурират в HLR_OU като участници в някоя дейност.
        /// Ако serviceId е NULL извличат всички ОЕ, които нямат наследник в HLR_OU.
        /// </remarks>
        /// <param name="serviceId">ИД на дейност. Може да е NULL. В такава ситуация се извличат всички неизолирани ОЕ.</param>
        /// <returns>Списъкът с коренни за дейността ОЕ.</returns>
        List<OrganizationUnit> GetRootsByService(long? serviceId, bool aliveValuesOnly);

        /// <summary>
        /// ouTypeId is nullable, so a null value lets callers ask for children of any type under
        /// the given parent.
        /// </summary>
        List<OrganizationUnit> GetOUsByParentId(long parentId, long? ouTypeId, bool aliveValuesOnly);

        /// <summary>
        /// Returns a list rather than a single unit, so a child may yield several matching parents;
        /// a null parentType leaves the type unrestricted.
        /// </summary>
        List<OrganizationUnit> GetOUParentByChildIdAndType(long childId, long? parentType);
        /// <summary>
        /// Both name and number are accepted together; cprOnly is a separate filter from
        /// aliveValuesOnly.
        /// </summary>
        List<OrganizationUnit> GetOUsByNameOrNumber(string name, string number, bool aliveValuesOnly, bool cprOnly);
        List<OrganizationUnit> GetOUsByDbProd(int dbProd, bool aliveValuesOnly);
        /// <summary>
        /// excludeId lets an edit check ignore the unit being edited, so its own number does not
        /// count as a duplicate; pass null when adding.
        /// </summary>
        bool CheckIfOUNumberExists(string number, long? excludeId);
        /// <summary>
        /// The new number depends on both the parent unit and the type of the unit being created.
        /// </summary>
        string GetNewOUNumber(OrganizationUnit parentOU, OUTypeDictionaryValue newOuType);

        /// <summary>
        /// Извличане на списъка с ОЕ, които са посочени в where клаузата на филтъра.
        /// </summary>
        /// <param name="whereClause">Where клаузата на филтъра</param>
        /// <returns>Таблицата - keys: ОЕ</returns>
        Hashtable GetOrganizationUnitsIdsByFilterWhereClause(string whereClause);

        /// <summary>
        /// Maps the same dbProd value used by GetOUsByDbProd to a database name.
        /// </summary>
        string GetDBName(int dbProd);
    }
}
