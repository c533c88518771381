/*
 * Keeps an in-memory cache of organization units loaded through IOUDictionaryService. It has one
 * id-to-object map and six lazily built indexes: by ADM, service, type, parent, child, and roots
 * per service. The indexes store only ids. Each lookup fills an index key on first use from the
 * service, pushes every loaded unit into ousById, resolves the ids through GetOUById and returns
 * the Clone or CloneReadOnly result. Change frames from the XACC subscription drive AddOU,
 * UpdateOU and RemoveOU, which refresh ousById and patch or drop affected index entries so that
 * stale ones reload on next access; Kill unsubscribes and empties everything.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using Obvetor.ObraTix.Model.Entities;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.DictionaryFrameworks;
using Obvetor.XACCv3.Frames;
using Obvetor.XACCv3;
using Obvetor.ObraTix.Services.Facade.Dictionaries;

namespace Obvetor.ObraTix.DictionaryFrameworks.Implementation
{
    public class OUCache
    {
        #region Fields
        /// <summary>
        /// Obtained from the framework's factory when the instance is created; it supplies every
        /// cache miss and the fresh copy of a unit that AddOU and UpdateOU load.
        /// </summary>
        private IOUDictionaryService dictionaryService = DictionaryFramework.ServicesFactory.GetOUDictionaryService();

        // Cache holder
        private ThreadSafeDictionary<long, OrganizationUnit> ousById = new ThreadSafeDictionary<long, OrganizationUnit>();
        /// <summary>
        /// Each index maps a key to a list of unit ids rather than objects, resolved through
        /// ousById when read; a key's presence means its list was already loaded from the service,
        /// even if that list is empty.
        /// </summary>
        private ThreadSafeDictionary<OUServiceDictionaryValue, List<long>> ousByService = new ThreadSafeDictionary<OUServiceDictionaryValue, List<long>>();
        /// <summary>
        /// Keyed by ADM id; GetOUsByADM only adds units whose own AdmId matches the key.
        /// </summary>
        private ThreadSafeDictionary<long, List<long>> ousByADM = new ThreadSafeDictionary<long, List<long>>();
        private ThreadSafeDictionary<OUTypeDictionaryValue, List<long>> ousByServiceTypes = new ThreadSafeDictionary<OUTypeDictionaryValue, List<long>>();

        /// <summary>
        /// Parent id to the ids of its children, as returned by the service's GetOUsByParentId with
        /// no type filter.
        /// </summary>
        private ThreadSafeDictionary<long, List<long>> ousChildsByParentId = new ThreadSafeDictionary<long, List<long>>();
        /// <summary>
        /// Child id to the ids of its parent units in service order; GetOUParentsByChildId reorders
        /// them on read.
        /// </summary>
        private ThreadSafeDictionary<long, List<long>> ousParentsByChildId = new ThreadSafeDictionary<long, List<long>>();
        /// <summary>
        /// Service to the ids of its root units; UpdateOUCacheEntries treats a unit as a root when
        /// its ParentId equals its own Id.
        /// </summary>
        private ThreadSafeDictionary<OUServiceDictionaryValue, List<long>> rootsByService = new ThreadSafeDictionary<OUServiceDictionaryValue, List<long>>();
        /// <summary>
        /// Kept so that Kill can remove the same delegate the constructor subscribed.
        /// </summary>
        ACCNewFrameEventHandler accHandler = null;

        #endregion

        #region Construction

        /// <summary>
        /// Subscribes at construction, so change frames arrive from the moment the instance exists
        /// until Kill is called.
        /// </summary>
        public OUCache()
        {
            accHandler = new ACCNewFrameEventHandler(ProcessAccFrame);
            DictionaryFramework.XACC.AddSubscription(XCommandClass.ORGANIZATION_UNIT, accHandler, false);
        }

        /// <summary>
        /// Dispatches a change frame by command number: 1 loads and indexes a new unit, 2 and 4
        /// reload an existing one, 3 removes it, and any other number is ignored. The cast throws
        /// InvalidCastException if the frame data is another type.
        /// </summary>
        public void ProcessAccFrame(object obj, FrameDataEventArgs args)
        {
            XOrganizationUnitFrame.XOrganizationUnitData data = (XOrganizationUnitFrame.XOrganizationUnitData)args.FrameData;

            switch (data.CommandNumber)
            {
                case 1:
                    AddOU(data.RecordID);
                    break;
                case 2:
                case 4:
                    UpdateOU(data.RecordID);
                    break;
                case 3:
                    RemoveOU(data.RecordID);
                    break;
            }

        }

        /// <summary>
        /// Unsubscribes the handler and empties every index; later lookups would reload lazily from
        /// the service, but no further change frames would reach them.
        /// </summary>
        public void Kill()
        {
            DictionaryFramework.XACC.RemoveSubscription(accHandler);
            ousById.Clear();
            ousByService.Clear();
            ousByADM.Clear();
            ousByServiceTypes.Clear();
            ousChildsByParentId.Clear();
            ousParentsByChildId.Clear();
            rootsByService.Clear();
        }

        /// <summary>
        /// Indexes the unit only when it exists and is not flagged Deleted. The private UpdateOU
        /// replaces ousById entries only when they are already present, so a new unit is only added
        /// to index lists whose key is already loaded, and enters ousById on its first GetOUById.
        /// </summary>
        public void AddOU(long ouId)
        {
            OrganizationUnit ou = dictionaryService.GetOUById(ouId);

            if (ou != null && !ou.Deleted)
                UpdateOU(ou);
        }

        /// <summary>
        /// A null result from the service leaves everything untouched because the private overload
        /// ignores null; unlike AddOU, a unit flagged Deleted is still written back.
        /// </summary>
        public void UpdateOU(long ouId)
        {
            OrganizationUnit ou = dictionaryService.GetOUById(ouId);

            UpdateOU(ou);
        }
               
        #endregion

        #region Methodes

        /// <summary>
        /// Returns a clone, loading the unit on a miss; Deleted units are returned but never
        /// stored. For example, a miss for id 7 whose loaded unit has Deleted set skips the Add and
        /// leaves ou set, so the later test fails and the clone comes from the freshly loaded
        /// object.
        /// </summary>
        public OrganizationUnit GetOUById(long ouId, bool getAsReadOnlyClone)
        {
            OrganizationUnit ou = null;

            // Monitor locks are re-entrant on the same thread, so the index readers can call this
            // method while already holding the lock.
            lock (this)
            {
                if (!ousById.ContainsKey(ouId))
                {
                    ou = dictionaryService.GetOUById(ouId);
                    if (ou == null)
                        return null;

                    if (!ou.Deleted)
                        ousById.Add(ouId, ou);
                }
            }

            // ou is still null exactly when the id was already cached, and set with Deleted false
            // when it was just added; both cases read from ousById.
            if (ou == null || !ou.Deleted)
                ou = ousById[ouId];

            // getAsReadOnlyClone picks which clone method the caller receives.
            if (getAsReadOnlyClone)
                return (OrganizationUnit)ou.CloneReadOnly();
            else
                return (OrganizationUnit)ou.Clone();
        }

        /// <summary>
        /// Does nothing unless the unit is cached by id. The ADM, service and type lists lose just
        /// the id, while parent and child entries that mention it are dropped whole so they reload
        /// on next access.
        /// </summary>
        public void RemoveOU(long ouId)
        {
            lock (this)
            {
                if (ousById.ContainsKey(ouId))
                {
                    OrganizationUnit ou = ousById[ouId];
                    // The ADM framework's OU mini cache is cleared here as well, matching the
                    // update path.
                    DataFramework.AdmDictionaryFramework.ClearOUMiniCache();
                    // Cache 1: ousByADM
                    foreach (long admId in ousByADM.Keys)
                    {
                        if (ousByADM[admId].Contains(ou.Id))
                        {
                            ousByADM[admId].Remove(ou.Id);
                            break;
                        }
                    }
                    // Cache 2: ousByService
                    foreach (OUServiceDictionaryValue service in ousByService.Keys)
                    {
                        if (ousByService[service].Contains(ou.Id))
                        {
                            ousByService[service].Remove(ou.Id);
                            break;
                        }
                    }
                    // Cache 3: ousByServiceTypes
                    foreach (OUTypeDictionaryValue type in ousByServiceTypes.Keys)
                    {
                        if (ousByServiceTypes[type].Contains(ou.Id))
                        {
                            ousByServiceTypes[type].Remove(ou.Id);
                            break;
                        }
                    }
                    // Cache 4: ousChildsByParentId
                    // Balíme aktuální klíče (kvůli foreach a současné modifikaci)
                    List<long> currentKeys = new List<long>(ousChildsByParentId.Keys);

                    // Smazání toho, jako jde o key, nejjednodušší
                    ousChildsByParentId.Remove(ou.Id);

                    // A parent's child list that contains the removed id is dropped entirely
                    // rather than edited, forcing a fresh load from the service.
                    foreach (long key in currentKeys)
                    {
                        if (ousChildsByParentId.ContainsKey(key) && ousChildsByParentId[key].Contains(ou.Id))
                            ousChildsByParentId.Remove(key);
                    }

                    // Cache 5: ousParentsByChildId
                    ousParentsByChildId.Remove(ou.Id);

                    // Matching keys are gathered first and removed only after the scan finishes.
                    List<long> removeParentKeyList = new List<long>();
                    foreach (long key in new List<long>(ousParentsByChildId.Keys))
                    {
                        if (ousParentsByChildId.ContainsKey(key) && ousParentsByChildId[key].Contains(ou.Id))
                            removeParentKeyList.Add(key);
                    }

                    foreach (long key in removeParentKeyList)
                    {
                        ousParentsByChildId.Remove(key);
                    }

                    // Cache 6: rootsByService
                    foreach (OUServiceDictionaryValue service in rootsByService.Keys)
                    {
                        // Unlike the first three indexes, this loop does not break, so the id
                        // leaves every service's root list.
                        if (rootsByService[service].Contains(ou.Id))
                        {
                            rootsByService[service].Remove(ou.Id);
                        }
                    }

                    // Cache 7: ousById
                    ousById.Remove(ou.Id);

                    // For a non-root, the parent is reloaded from the service and its index
                    // entries are patched. A root has ParentId equal to its own Id and is skipped,
                    // which also avoids reloading the unit just removed.
                    if (ou.ParentId != ou.Id)
                    {
                        UpdateOU(ou.ParentId);
                    }
                }
            }
        }
        
        /// <summary>
        /// Resolves each id through GetOUById and skips ids the service does not know; order
        /// follows ouIds and duplicates are kept.
        /// </summary>
        public List<OrganizationUnit> GetOUsByIds(List<long> ouIds, bool getAsReadOnlyClone)
        {
            List<OrganizationUnit> ous = new List<OrganizationUnit>();
            foreach (long ouId in ouIds)
            {
                OrganizationUnit ou = GetOUById(ouId, getAsReadOnlyClone);
                if (ou != null)
                {
                    ous.Add(ou);
                }
            }
            return ous;
        }

        /// <summary>
        /// The guard reduces to country POL with a level other than Municipality, which returns an
        /// empty list. So for POL only municipality-level ADMs are looked up; every other country
        /// goes through.
        /// </summary>
        public List<OrganizationUnit> GetOUsByADM(ADM adm, bool aliveValuesOnly)
        {
            List<OrganizationUnit> ous = new List<OrganizationUnit>();

            if (ADMCountryCode.POL.Equals(adm.CountryCode) && !(ADMCountryCode.POL.Equals(adm.CountryCode) && adm.AdmLevel == ADMLevel.Municipality))
                return ous;

            lock (this)
            {
                if (!ousByADM.ContainsKey(adm.Id))
                {
                    // The key is registered before the service call, so an ADM with no units stays
                    // cached as an empty list and is not queried again.
                    ousByADM.Add(adm.Id, new List<long>());

                    IList<OrganizationUnit> ouList = dictionaryService.GetOUsByADM(adm.Id, false);
                    foreach (OrganizationUnit ou in ouList)
                    {
                        // Only units whose own AdmId equals the requested ADM are indexed, even if
                        // the service returns others.
                        if (ou.AdmId == adm.Id)
                        {
                            //ou penetration
                            if (ousById.ContainsKey(ou.Id))
                            {
                                // Replaces any cached object with the freshly loaded one; removing
                                // first means Add is only called for an absent key.
                                ousById.Remove(ou.Id);
                            }
                            ousById.Add(ou.Id, ou);

                            ousByADM[adm.Id].Add(ou.Id);
                        }
                    }
                }

                DateTime currentTime = DictionaryFramework.GetBusinessTime();

                // Each id resolves to a read-only clone, and the IsAlive filter is applied to that
                // clone.
                foreach (long ouId in ousByADM[adm.Id])
                {
                    OrganizationUnit ou = GetOUById(ouId, true);

                    if (ou != null)
                    {
                        if (aliveValuesOnly)
                        {
                            if (ou.IsAlive)
                            {
                                ous.Add(ou);
                            }
                        }
                        else
                        {
                            ous.Add(ou);
                        }
                    }
                }
            }

            return ous;
        }

        /// <summary>
        /// Same lazy pattern as GetOUsByADM, keyed by the service value, with every returned unit
        /// indexed and no extra match check.
        /// </summary>
        public List<OrganizationUnit> GetOUsByService(OUServiceDictionaryValue service, bool aliveValuesOnly)
        {
            List<OrganizationUnit> ous = new List<OrganizationUnit>();

            lock (this)
            {
                if (!ousByService.ContainsKey(service))                 
                {
                    ousByService.Add(service, new List<long>());

                    IList<OrganizationUnit> ouList = dictionaryService.GetOUsByService(service.Id, false);

                    foreach (OrganizationUnit o in ouList)
                    {
                        //ou penetration
                        if (ousById.ContainsKey(o.Id))
                        {
                            ousById.Remove(o.Id);
                        }
                        ousById.Add(o.Id, o);

                        ousByService[service].Add(o.Id);
                    }
                }

                foreach (long ouId in ousByService[service])
                {
                    OrganizationUnit ou = GetOUById(ouId, true);

                    if (ou != null)
                    {
                        if (aliveValuesOnly)
                        {
                            if (ou.IsAlive)
                            {
                                ous.Add(ou);
                            }
                        }
                        else
                        {
                            ous.Add(ou);
                        }
                    }
                }
            }

            return ous;
        }

        /// <summary>
        /// Lazy index keyed by unit type, filled from the service's GetOUsByOUType, then filtered
        /// by IsAlive when requested.
        /// </summary>
        public List<OrganizationUnit> GetOUsByServiceType(OUTypeDictionaryValue ouType, bool aliveValuesOnly)
        {
            List<OrganizationUnit> ous = new List<OrganizationUnit>();

            lock (this)
            {
                if (!ousByServiceTypes.ContainsKey(ouType))
                {
                    ousByServiceTypes.Add(ouType, new List<long>());

                    IList<OrganizationUnit> ouList = dictionaryService.GetOUsByOUType(ouType.Id, false);

                    foreach (OrganizationUnit o in ouList)
                    {
                        //ou penetration
                        if (ousById.ContainsKey(o.Id))
                        {
                            ousById.Remove(o.Id);
                        }
                        ousById.Add(o.Id, o);

                        ousByServiceTypes[ouType].Add(o.Id);
                    }
                }

                foreach (long ouId in ousByServiceTypes[ouType])
                {
                    OrganizationUnit ou = GetOUById(ouId, true);

                    if (ou != null)
                    {
                        if (aliveValuesOnly)
                        {
                            if (ou.IsAlive)
                            {
                                ous.Add(ou);
                            }
                        }
                        else
                        {
                            ous.Add(ou);
                        }
                    }
                }
            }

            return ous;
        }

        /// <summary>
        /// The child list is cached unfiltered because the service is called with a null type, so
        /// one entry serves every ouTypeId. For example, children 5 and 6 with TypeIds 2 and 3 and
        /// ouTypeId 3 return only unit 6; aliveValuesOnly then applies on top.
        /// </summary>
        public List<OrganizationUnit> GetOUsByParentId(long parentId, long? ouTypeId, bool aliveValuesOnly, bool getAsReadOnlyClone)
        {
            List<OrganizationUnit> ous = new List<OrganizationUnit>();

            lock (this)
            {
                if (!ousChildsByParentId.ContainsKey(parentId))
                {
                    ousChildsByParentId.Add(parentId, new List<long>());

                    IList<OrganizationUnit> ouList = dictionaryService.GetOUsByParentId(parentId, null, false);
                    foreach (OrganizationUnit o in ouList)
                    {
                        ousChildsByParentId[parentId].Add(o.Id);

                        //ou penetration
                        if (ousById.ContainsKey(o.Id))
                        {
                            ousById.Remove(o.Id);
                        }

                        ousById.Add(o.Id, o);
                    }
                }

                DateTime currentTime = DictionaryFramework.GetBusinessTime();

                foreach (long ouId in ousChildsByParentId[parentId])
                {
                    // Unlike the other index readers, the caller picks the clone kind here.
                    OrganizationUnit ou = GetOUById(ouId, getAsReadOnlyClone);

                    if (ou != null)
                    {
                        if (!ouTypeId.HasValue)
                        {
                            if (aliveValuesOnly)
                            {
                                if (ou.IsAlive)
                                {
                                    ous.Add(ou);
                                }
                            }
                            else
                            {
                                ous.Add(ou);
                            }
                        }
                        else
                        {
                            if (ou.TypeId == ouTypeId.Value)
                            {
                                if (aliveValuesOnly)
                                {
                                    if (ou.IsAlive)
                                    {
                                        ous.Add(ou);
                                    }
                                }
                                else
                                {
                                    ous.Add(ou);
                                }
                            }
                        }
                    }
                }
            }
            return ous;
        }

        /// <summary>
        /// Concatenates each parent's children as read-only clones in parentIds order; a repeated
        /// parent id contributes its children twice.
        /// </summary>
        public List<OrganizationUnit> GetOUsByParentIds(List<long> parentIds, long? ouTypeId, bool aliveValuesOnly)
        {
            List<OrganizationUnit> ous = new List<OrganizationUnit>();

            foreach (long parentId in parentIds)
            {
                ous.AddRange(GetOUsByParentId(parentId, ouTypeId, aliveValuesOnly, true));
            }

            return ous;
        }

        /// <summary>
        /// Returns the parents of childId ordered from the nearest upward by following ParentId
        /// links, with any parents off that chain appended afterward. Only loading and resolving
        /// the ids runs under the lock; the ordering works on clones outside it.
        /// </summary>
        public List<OrganizationUnit> GetOUParentsByChildId(long childId)
        {
            List<OrganizationUnit> parents = new List<OrganizationUnit>();

            lock (this)
            {
                if (!ousParentsByChildId.ContainsKey(childId))
                {
                    ousParentsByChildId.Add(childId, new List<long>());

                    IList<OrganizationUnit> ouList = dictionaryService.GetOUParentByChildIdAndType(childId, null);
                    foreach (OrganizationUnit o in ouList)
                    {
                        ousParentsByChildId[childId].Add(o.Id);

                        //ou penetration
                        if (ousById.ContainsKey(o.Id))
                        {
                            ousById.Remove(o.Id);
                        }

                        ousById.Add(o.Id, o);
                    }
                }

                List<long> parentIds = ousParentsByChildId[childId];

                if (parentIds != null && parentIds.Count > 0)
                {
                    foreach (long parentId in parentIds)
                    {
                        OrganizationUnit ou = GetOUById(parentId, true);
                        if (ou != null)
                        {
                            parents.Add(ou);
                        }
                    }
                }
            }

            List<OrganizationUnit> resultList = new List<OrganizationUnit>();
                
            //převrácení pořadí a představení Global jako poslední
            OrganizationUnit lastAddedOU = GetOUById(childId, false);

            // Parents are first sorted descending by the type's DisplayOrder when IsOUServicePSP
            // is set, and by TypeId otherwise; parents left over after the walk keep this order.
            parents = parents.OrderByDescending(o => o.IsOUServicePSP ? o.Type.DisplayOrder : o.TypeId).ToList();
            // The walk starts at the child. With child C whose ParentId is B, and parents A and B
            // where B's ParentId is A, it adds B, then A, and stops when the list empties or no
            // parent matches. If the child itself could not be loaded, nothing is walked.
            while ((lastAddedOU != null) && (parents.Count > 0))
            {
                lastAddedOU = parents.FirstOrDefault(o => o.Id == lastAddedOU.ParentId);
                if (lastAddedOU != null)
                {
                    resultList.Add(lastAddedOU);
                    parents.Remove(lastAddedOU);
                }
            }

            // Parents not reached by the ParentId chain are appended in their sorted order.
            if (parents.Count > 0)
            {
                resultList.AddRange(parents);
            }

            return resultList;

        }

        /// <summary>
        /// With a service, its root list is loaded once and then served from the index. With null,
        /// the service is queried for all roots on every call and each root is filed under its own
        /// OUService. The result then covers every service key in the index, including ones loaded
        /// earlier for a specific service.
        /// </summary>
        public List<OrganizationUnit> GetRootsByService(OUServiceDictionaryValue service, bool aliveValuesOnly)
        {
            if (service != null)
            {
                lock (this)
                {
                    if (!rootsByService.ContainsKey(service))
                    {
                        rootsByService.Add(service, new List<long>());
                        
                        IList<OrganizationUnit> ouList = dictionaryService.GetRootsByService(service.Id, false);

                        foreach (OrganizationUnit o in ouList)
                        {
                            rootsByService[service].Add(o.Id);
                            //ou penetration
                            if (ousById.ContainsKey(o.Id))
                            {
                                ousById.Remove(o.Id);
                            }
                            ousById.Add(o.Id, o);                            
                        }
                    }
                }
            }
            else
            {
                // The service call happens before taking the lock; only the merge into the indexes
                // is locked.
                IList<OrganizationUnit> ouList = dictionaryService.GetRootsByService(null, false);

                lock (this)
                {
                    foreach (OrganizationUnit o in ouList)
                    {
                        if (!rootsByService.ContainsKey(o.OUService))
                        {
                            rootsByService.Add(o.OUService, new List<long>());
                        }

                        // This path runs on every null-service call, so the check keeps the same
                        // id from being appended again each time.
                        if (!rootsByService[o.OUService].Contains(o.Id))
                        {
                            rootsByService[o.OUService].Add(o.Id);
                        }

                        //ou penetration
                        if (ousById.ContainsKey(o.Id))
                        {
                            ousById.Remove(o.Id);
                        }
                        ousById.Add(o.Id, o);                            
                    }
                }
            }

            List<OrganizationUnit> ous = new List<OrganizationUnit>();

            DateTime currentTime = DictionaryFramework.GetBusinessTime();

            if (service != null)
            {
                lock (this)
                {
                    // The key exists because the first block created it for any non-null service.
                    foreach (long ouId in rootsByService[service])
                    {
                        OrganizationUnit ou = GetOUById(ouId, true);

                        if (ou != null)
                        {
                            if (aliveValuesOnly)
                            {
                                if (ou.IsAlive)
                                {
                                    ous.Add(ou);
                                }
                            }
                            else
                            {
                                ous.Add(ou);
                            }
                        }
                    }
                }
            }
            else
            {
                lock (this)
                {
                    foreach (OUServiceDictionaryValue s in rootsByService.Keys)
                    {
                        foreach (long ouId in rootsByService[s])
                        {
                            OrganizationUnit ou = GetOUById(ouId, true);

                            if (ou != null && (!aliveValuesOnly || ou.IsAlive))
                            {
                                ous.Add(ou);
                            }
                        }
                    }
                }
            }

            return ous;
        }

        /// <summary>
        /// No index is kept: the service is queried on every call with all filters, each result
        /// refreshes ousById, and read-only clones of the loaded objects are returned in service
        /// order.
        /// </summary>
        public List<OrganizationUnit> GetOUsByNameOrNumber(string name, string number, bool aliveValuesOnly, bool cprOnly)
        {
            List<OrganizationUnit> list = dictionaryService.GetOUsByNameOrNumber(name, number, aliveValuesOnly, cprOnly);
            List<OrganizationUnit> ous = new List<OrganizationUnit>();
            lock (this)
            {
                foreach (OrganizationUnit o in list)
                {
                    //ou penetration
                    if (ousById.ContainsKey(o.Id))
                    {
                        ousById.Remove(o.Id);
                    }
                    ousById.Add(o.Id, o);
                }

                foreach (OrganizationUnit o in list)
                {
                    ous.Add((OrganizationUnit)o.CloneReadOnly());
                }
            }

            return ous;
        }

        /// <summary>
        /// Same flow as GetOUsByNameOrNumber, with the dbProd filter and aliveValuesOnly applied by
        /// the service.
        /// </summary>
        public List<OrganizationUnit> GetOUsByDbProd(int dbProd, bool aliveValuesOnly)
        {
            List<OrganizationUnit> list = dictionaryService.GetOUsByDbProd(dbProd, aliveValuesOnly);
            List<OrganizationUnit> ous = new List<OrganizationUnit>();
            lock (this)
            {
                foreach (OrganizationUnit o in list)
                {
                    //ou penetration
                    if (ousById.ContainsKey(o.Id))
                    {
                        ousById.Remove(o.Id);
                    }
                    ousById.Add(o.Id, o);
                }

                foreach (OrganizationUnit o in list)
                {
                    ous.Add((OrganizationUnit)o.CloneReadOnly());
                }
            }

            return ous;
        }


        /// <summary>
        /// True when parentOU's Id appears among childOU's parents as GetOUParentsByChildId returns
        /// them; both arguments must be non-null, and the loop scans every parent even after a
        /// match.
        /// </summary>
        public bool CheckConnectionBetweenOUs(OrganizationUnit parentOU, OrganizationUnit childOU)
        {
            List<OrganizationUnit> relatedParentOUs = this.GetOUParentsByChildId(childOU.Id);

            bool res = false;

            foreach (OrganizationUnit ou in relatedParentOUs)
            {
                if (ou.Id == parentOU.Id)
                {
                    res = true;
                }
            }

            return res;
        }

        /// <summary>
        /// Passes whereClause straight to the service without touching any cache.
        /// </summary>
        public System.Collections.Hashtable GetOrganizationUnitsIdsByFilterWhereClause(string whereClause)
        {
            return dictionaryService.GetOrganizationUnitsIdsByFilterWhereClause(whereClause);
        }

        #region private
        /// <summary>
        /// Replaces the ousById entry only if the unit is already cached there, then patches the
        /// index lists; a null unit is ignored and a never-cached unit is not added to ousById.
        /// </summary>
        private void UpdateOU(OrganizationUnit ou)
        {
            lock (this)
            {
                if (ou != null)
                {
                    if (ousById.ContainsKey(ou.Id))
                    {
                        ousById.Remove(ou.Id);
                        ousById.Add(ou.Id, ou);
                    }

                    //refresh ous cache
                    UpdateOUCacheEntries(ou);
                }
            }
        }

        /// <summary>
        /// Takes the received OU and updates the all caches (without further checking against BD
        /// </summary>
        /// <param name="ou"></param>
        private void UpdateOUCacheEntries(OrganizationUnit ou)
        {
            // Runs with the caller holding lock(this). For ADM, service and type, only keys
            // already loaded receive the id, so no index gains a key here. For example, a unit
            // moving from ADM 10 to ADM 20 leaves list 10 and joins list 20 only if 20 was loaded.
            if (ou != null)
            {
                DataFramework.AdmDictionaryFramework.ClearOUMiniCache();
                //cache 1: ousByADM
                foreach (long admId in ousByADM.Keys)
                {
                    if (ousByADM[admId].Contains(ou.Id))
                    {
                        ousByADM[admId].Remove(ou.Id);
                        break;
                    }
                }
                if (ousByADM.ContainsKey(ou.AdmId) && !ousByADM[ou.AdmId].Contains(ou.Id))
                    ousByADM[ou.AdmId].Add(ou.Id);

                //cache 2: ousByService
                foreach (OUServiceDictionaryValue service in ousByService.Keys)
                {
                    // The id stays in its current service's list and is removed from the first
                    // other list holding it; types follow the same rule below.
                    if (ousByService[service].Contains(ou.Id) && service != ou.OUService)
                    {
                        ousByService[service].Remove(ou.Id);
                        break;
                    }
                }
                if (ousByService.ContainsKey(ou.OUService) && !ousByService[ou.OUService].Contains(ou.Id))
                    ousByService[ou.OUService].Add(ou.Id);

                //cache 3: ousByServiceTypes
                foreach (OUTypeDictionaryValue type in ousByServiceTypes.Keys)
                {
                    if (ousByServiceTypes[type].Contains(ou.Id) && type != ou.Type)
                    {
                        ousByServiceTypes[type].Remove(ou.Id);
                        break;
                    }
                }
                if (ousByServiceTypes.ContainsKey(ou.Type) && !ousByServiceTypes[ou.Type].Contains(ou.Id))
                    ousByServiceTypes[ou.Type].Add(ou.Id);

                //cache 4: ousChildsByParentId
                List<long> childKeysToRemove = new List<long>();

                // Entries keyed by the unit, and parent lists that contain it, are dropped rather
                // than edited; those keys are collected during the scan and removed only after it
                // ends.
                ousChildsByParentId.Remove(ou.Id);

                foreach (long parentId in ousChildsByParentId.Keys)
                {
                    if (ousChildsByParentId[parentId].Contains(ou.Id))
                    {
                        childKeysToRemove.Add(parentId);
                    }
                }
                foreach (long parentId in childKeysToRemove)
                {
                    ousChildsByParentId.Remove(parentId);
                }

                // Every list that contained the id was just removed, so a parent list still
                // present here lacked it and the Add cannot duplicate it.
                if (ousChildsByParentId.ContainsKey(ou.ParentId))
                    ousChildsByParentId[ou.ParentId].Add(ou.Id);

                // Cache 5: ousParentsByChildId

                ousParentsByChildId.Remove(ou.Id);

                List<long> parentKeyRemoveList = new List<long>();
                foreach (long key in ousParentsByChildId.Keys)
                {
                    if (ousParentsByChildId[key].Contains(ou.Id))
                    {
                        parentKeyRemoveList.Add(key);
                    }
                }

                foreach (long key in parentKeyRemoveList)
                {
                    ousParentsByChildId.Remove(key);
                }

                // Cache 6: rootsByService
                foreach (OUServiceDictionaryValue service in rootsByService.Keys)
                {
                    if (rootsByService[service].Contains(ou.Id))
                    {
                        rootsByService[service].Remove(ou.Id);
                    }
                }
                // A unit whose ParentId is its own Id rejoins its service's root list, but only if
                // that service's roots were already loaded.
                if (ou.Id == ou.ParentId && rootsByService.ContainsKey(ou.OUService))
                {
                    rootsByService[ou.OUService].Add(ou.Id);
                }
            }
        }

        #endregion

        #endregion
    }
}
