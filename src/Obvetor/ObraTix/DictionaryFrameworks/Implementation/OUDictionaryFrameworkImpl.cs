/*
 * Answers organization-unit lookups by passing every call to one private OUCache instance, so all
 * data and any loaded state live in that cache. Get/GetAll pairs differ only in the boolean they
 * pass. Editable variants differ in a further flag. The only method with its own logic is the
 * recursive branch walk, which builds its result from repeated single-level child lookups. AddOU,
 * UpdateOU and RemoveOU forward just an id, which is how changes reach the shared cache.
 */
using System.Collections;
using System.Collections.Generic;
using Obvetor.ObraTix.DataModelFacades;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.DictionaryFrameworks.Implementation
{
    /// <summary>
    /// Thin front over OUCache (the start, SystemSequence, creates it). Each Get method gives the
    /// living units only, its GetAll pair every unit; units come as read-only clones unless the
    /// method is an Editable one.
    /// </summary>
    public class OUDictionaryFrameworkImpl : IOUDictionaryFramework
    {
        /// <summary>
        /// Created with the framework object and never replaced, so calls made after Kill still go
        /// to this same instance.
        /// </summary>
        private OUCache ouCache = new OUCache();

        public void Kill()
        {
            ouCache.Kill();
        }

        /// <summary>
        /// Differs from GetOUById only by passing false instead of true as the cache flag.
        /// </summary>
        public OrganizationUnit GetOUByIdEditable(long ouId)
        {
            return ouCache.GetOUById(ouId, false);
        }

        public OrganizationUnit GetOUById(long ouId)
        {
            return ouCache.GetOUById(ouId, true);
        }

        public List<OrganizationUnit> GetOUsByIds(List<long> ouIds)
        {
            return ouCache.GetOUsByIds(ouIds, true);
        }

        public List<OrganizationUnit> GetAllOUsByADM(ADM adm)
        {
            return ouCache.GetOUsByADM(adm, false);
        }

        public List<OrganizationUnit> GetOUsByADM(ADM adm)
        {
            return ouCache.GetOUsByADM(adm, true);
        }

        public List<OrganizationUnit> GetAllOUsByService(OUServiceDictionaryValue service)
        {
            return ouCache.GetOUsByService(service, false);
        }

        public List<OrganizationUnit> GetOUsByService(OUServiceDictionaryValue service)
        {
            return ouCache.GetOUsByService(service, true);
        }

        public List<OrganizationUnit> GetAllOUsByType(OUTypeDictionaryValue ouType)
        {
            return ouCache.GetOUsByServiceType(ouType, false);
        }

        public List<OrganizationUnit> GetOUsByType(OUTypeDictionaryValue ouType)
        {
            return ouCache.GetOUsByServiceType(ouType, true);
        }

        /// <summary>
        /// The third argument is the Get/GetAll switch (true only in GetOUsByParentId); the fourth
        /// is false only in the Editable variant.
        /// </summary>
        public List<OrganizationUnit> GetAllOUsByParentId(long parentId, long? ouTypeId = null)
        {
            return ouCache.GetOUsByParentId(parentId, ouTypeId, false, true);
        }

        public List<OrganizationUnit> GetAllOUsByParentIdEditable(long parentId, long? ouTypeId)
        {
            return ouCache.GetOUsByParentId(parentId, ouTypeId, false, false);
        }

        public List<OrganizationUnit> GetOUsByParentId(long parentId, long? ouTypeId = null)
        {
            return ouCache.GetOUsByParentId(parentId, ouTypeId, true, true);
        }

        /// <summary>
        /// The living units of the whole branch under the parent (of the type, when given).
        /// </summary>
        public List<OrganizationUnit> GetRecursiveOUsByParentId(long parentId, long? ouTypeId = null)
        {
            List<OrganizationUnit> ous = new List<OrganizationUnit>();
            // The type filter is not passed to the cache here but applied below, so the walk still
            // descends through children of other types. Example: parent 1 has child 2 of type A,
            // and 2 has child 3 of type B; asking for type B gives [3], because 2 is skipped but
            // its children are still searched.
            foreach (OrganizationUnit child in ouCache.GetOUsByParentId(parentId, null, true, true))
            {
                if (!ouTypeId.HasValue || child.TypeId == ouTypeId.Value)
                    ous.Add(child);
                // Depth-first: each child comes before its own descendants, and siblings follow in
                // the order the cache returned them.
                ous.AddRange(GetRecursiveOUsByParentId(child.Id, ouTypeId));
            }
            return ous;
        }

        /// <summary>
        /// Only the false form is offered for several parents; no living-only counterpart exists in
        /// this class.
        /// </summary>
        public List<OrganizationUnit> GetAllOUsByParentIds(List<long> parentIds, long? ouTypeId)
        {
            return ouCache.GetOUsByParentIds(parentIds, ouTypeId, false);
        }

        public List<OrganizationUnit> GetOUParentsByChildId(long childId)
        {
            return ouCache.GetOUParentsByChildId(childId);
        }

        public List<OrganizationUnit> GetAllRootsByService(OUServiceDictionaryValue service)
        {
            return ouCache.GetRootsByService(service, false);
        }

        public List<OrganizationUnit> GetRootsByService(OUServiceDictionaryValue service)
        {
            return ouCache.GetRootsByService(service, true);
        }

        public void AddOU(long ouId)
        {
            ouCache.AddOU(ouId);
        }

        public void UpdateOU(long ouId)
        {
            ouCache.UpdateOU(ouId);
        }

        public void RemoveOU(long ouId)
        {
            ouCache.RemoveOU(ouId);
        }

        public List<OrganizationUnit> GetAllOUsByNameOrNumber(string name, string number, bool cprOnly)
        {
            return ouCache.GetOUsByNameOrNumber(name, number, false, cprOnly);
        }

        public List<OrganizationUnit> GetOUsByNameOrNumber(string name, string number, bool cprOnly)
        {
            return ouCache.GetOUsByNameOrNumber(name, number, true, cprOnly);
        }

        /// <summary>
        /// Only the true form of the flag is exposed for this lookup.
        /// </summary>
        public List<OrganizationUnit> GetOUsByDbProd(int dbProd)
        {
            return ouCache.GetOUsByDbProd(dbProd, true);
        }

        public bool CheckConnectionBetweenOUs(OrganizationUnit parentOU, OrganizationUnit childOU)
        {
            return ouCache.CheckConnectionBetweenOUs(parentOU, childOU);
        }

        public bool CheckConnectionBetweenOUs(long parentOUId, long childOUId)
        {
            // Builds stub units with only Id set; every other property keeps its default value.
            return ouCache.CheckConnectionBetweenOUs(new OrganizationUnit { Id = parentOUId }, new OrganizationUnit { Id = childOUId });
        }

        public Hashtable GetOrganizationUnitsIdsByFilterWhereClause(string whereClause)
        {
            // The where clause is forwarded unchanged, with no checking in this class.
            return ouCache.GetOrganizationUnitsIdsByFilterWhereClause(whereClause);
        }
    }
}
