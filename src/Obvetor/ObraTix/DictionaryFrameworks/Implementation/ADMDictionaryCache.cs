/*
 * Keeps administrative division entries (ADM) in memory and fills it lazily from the dictionary
 * service, both by id and by parent and level relations. Each child lookup first reads a
 * per-parent, per-level id list. On a miss it calls the service, merges the result with AddToCache
 * or AddToLookUpCache, and then reads the list again, so callers always get clones built from
 * admById. Two relation maps exist: direct children, and a wider "all children" set that feeds
 * street look-ups. Every mutation runs under lock(this), which is reentrant, so the helpers can
 * nest inside one another. A dictionary frame with command 7, or a call to Kill, empties every
 * map.
 */
namespace Obvetor.ObraTix.DictionaryFrameworks.Implementation
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using Obvetor.ObraTix.DictionaryFrameworks;
    using Obvetor.ObraTix.Extensions;
    using Obvetor.ObraTix.Model.Entities.Dictionaries;
    using Obvetor.ObraTix.Model.Entities.OU;
    using Obvetor.ObraTix.Services.Facade.Dictionaries;
    using Obvetor.XACCv3;
    using Obvetor.XACCv3.Frames;

    /// <summary>
    /// A single instance holds all state. Returned entries are the results of Clone, never the
    /// cached instances themselves.
    /// </summary>
    internal class ADMDictionaryCache
    {
        /// <summary>
        /// Byte value of every ADMLevel member, in ascending order because Enum.GetValues sorts by
        /// value. It seeds every per-level dictionary and drives the deeper-level search in
        /// GetChildrenLevelsToSearch.
        /// </summary>
        private byte[] admLevelsValues;
        /// <summary>
        /// Resolved once, when the field is initialised. Every cache miss in this class goes
        /// through this service.
        /// </summary>
        private IADMDictionaryService admDictionaryService = DictionaryFramework.ServicesFactory.GetADMDictionaryService();
        /// <summary>
        /// Id to entry. Every id held in the relation maps is expected to be present here, because
        /// GetFromCache and GetFromLookUpCache index this map without checking.
        /// </summary>
        private ThreadSafeDictionary<long, ADM> admById = new ThreadSafeDictionary<long, ADM>();
        /// <summary>
        /// Parent id, then level byte, then ids of direct children at that level.
        /// InitializeParentChildrenRelation pre-creates one list per ADMLevel value, so the
        /// ContainsKey checks fail only for bytes outside the enum.
        /// </summary>
        private ThreadSafeDictionary<long, IDictionary<byte, List<long>>> admParentChildren = new ThreadSafeDictionary<long, IDictionary<byte, List<long>>>();
        /// <summary>
        /// Parent id, then level byte, then ids of the wider look-up set. Streets gathered for a
        /// city or sub-city land here, even when their direct parent is different.
        /// </summary>
        private ThreadSafeDictionary<long, IDictionary<byte, List<long>>> admParentAllChildren = new ThreadSafeDictionary<long, IDictionary<byte, List<long>>>();
        /// <summary>
        /// Child id, then level byte, then the id of the ancestor at that level. The value stays
        /// null until AddToCache or GetParent learns it.
        /// </summary>
        private ThreadSafeDictionary<long, IDictionary<byte, long?>> admChildParent = new ThreadSafeDictionary<long, IDictionary<byte, long?>>();
        /// <summary>
        /// OU id mapped to the row from GetOUsWithADM. CheckADMBranchForOUs reads these positions:
        /// 0 a flag, 1 the unit type, 2 the service, 3 the start date, 4 the optional end date, 5
        /// to 10 the country through municipality codes, 11 the type name id, 12 the city code, 13
        /// the sub-city code.
        /// </summary>
        private ThreadSafeDictionary<long, ArrayList> ousWithAdm = new ThreadSafeDictionary<long, ArrayList>();
        /// <summary>
        /// Country id mapped to country code. The keys also form the list that GetCountries
        /// returns.
        /// </summary>
        private ThreadSafeDictionary<long, string> admCountries = new ThreadSafeDictionary<long, string>();
        /// <summary>
        /// Stored in a field so the same delegate instance is the one registered with the
        /// subscription.
        /// </summary>
        private ACCNewFrameEventHandler accHandler;

        public ADMDictionaryCache()
        {
            // Convert.ToByte throws OverflowException if any ADMLevel value falls outside 0 to
            // 255, so the level table only works while every value fits in a byte.
            Array admValues = Enum.GetValues(typeof(ADMLevel));
            this.admLevelsValues = new byte[admValues.Length];
            for (int i = 0; i < admValues.Length; i++)
            {
                this.admLevelsValues[i] = Convert.ToByte(admValues.GetValue(i));
            }
            // The subscription is made last, after the level table is built, so ProcessAccFrame
            // can run as soon as it is registered.
            this.accHandler = new ACCNewFrameEventHandler(this.ProcessAccFrame);
            DictionaryFramework.XACC.AddSubscription(XCommandClass.Dictionary, this.accHandler, false);
        }

        /// <summary>
        /// Registers countries as roots. A country id already known is left as it was, so
        /// duplicates keep the first entry, and each new root gets an empty list per level in both
        /// relation maps.
        /// </summary>
        private void AddCountriesToCache(List<ADM> countries)
        {
            lock (this)
            {
                foreach (ADM country in countries)
                {
                    // A country whose id is already in admById, for example from an earlier GetADM
                    // call, is not added to admCountries by this branch.
                    if (!this.admById.ContainsKey(country.Id))
                    {
                        this.admById.Add(country.Id, country);
                        this.admCountries.Add(country.Id, country.CountryCode);
                    }
                    if (!this.admParentChildren.ContainsKey(country.Id))
                    {
                        this.admParentChildren.Add(country.Id, new Dictionary<byte, List<long>>());
                        foreach (byte levelId in this.admLevelsValues)
                        {
                            this.admParentChildren[country.Id].Add(levelId, new List<long>());
                        }
                    }
                    if (!this.admParentAllChildren.ContainsKey(country.Id))
                    {
                        this.admParentAllChildren.Add(country.Id, new Dictionary<byte, List<long>>());
                        foreach (byte levelId in this.admLevelsValues)
                        {
                            this.admParentAllChildren[country.Id].Add(levelId, new List<long>());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Merges the service's children of admParent into the maps. Each item gets a
        /// child-to-parent link at the parent's level and a place in the parent's direct-child
        /// list. It is also listed under its own direct parent, and street items feed the look-up
        /// lists of the matching city and its sub-cities.
        /// </summary>
        private void AddToCache(ADM admParent, List<ADM> newItems)
        {
            lock (this)
            {
                if (!this.admById.ContainsKey(admParent.Id))
                {
                    this.admById.Add(admParent.Id, admParent);
                }
                // Creates the parent's per-level lists before the indexing below, which would
                // otherwise throw KeyNotFoundException.
                this.InitializeParentChildrenRelation(admParent.Id);
                foreach (ADM item in newItems)
                {
                    if (!this.admById.ContainsKey(item.Id))
                    {
                        this.admById.Add(item.Id, item);
                    }
                    // Every level key exists after this call, so the check below only guards bytes
                    // outside ADMLevel. A later parent at the same level overwrites the stored
                    // ancestor.
                    this.InitializeChildParentRelation(item.Id);
                    if (this.admChildParent[item.Id].ContainsKey((byte) admParent.AdmLevel))
                    {
                        this.admChildParent[item.Id][(byte) admParent.AdmLevel] = new long?(admParent.Id);
                    }
                    if (this.admParentChildren[admParent.Id].ContainsKey((byte) item.AdmLevel))
                    {
                        // The Contains check keeps the list free of duplicates when the same
                        // children are fetched again.
                        if (!this.admParentChildren[admParent.Id][(byte) item.AdmLevel].Contains(item.Id))
                        {
                            this.admParentChildren[admParent.Id][(byte) item.AdmLevel].Add(item.Id);
                        }
                    }
                    // Example: the children of parent 10 are fetched, and item 30 has
                    // DirectParentId 20. Id 30 then ends up in both admParentChildren[10] and
                    // admParentChildren[20], so a later lookup from 20 hits the cache.
                    if (item.DirectParentId.HasValue && (item.DirectParentId.Value != admParent.Id))
                    {
                        this.InitializeParentChildrenRelation(item.DirectParentId.Value);
                        if (this.admParentChildren[item.DirectParentId.Value].ContainsKey((byte) item.AdmLevel) && !this.admParentChildren[item.DirectParentId.Value][(byte) item.AdmLevel].Contains(item.Id))
                        {
                            this.admParentChildren[item.DirectParentId.Value][(byte) item.AdmLevel].Add(item.Id);
                        }
                    }
                    // Only streets fetched directly under a municipality feed the look-up lists.
                    // No other pair of levels reaches this branch.
                    if ((admParent.AdmLevel == ADMLevel.Municipality) && (item.AdmLevel == ADMLevel.Street))
                    {
                        // When this municipality belongs to one of the ADMCitiesWithDelegates
                        // members, the street is also listed under that member's value, which is
                        // used as an ADM id. The enum is scanned twice, once by Any and once by
                        // First.
                        if (Enum.GetValues(typeof(ADMCitiesWithDelegates)).Cast<ADMCitiesWithDelegates>().Any<ADMCitiesWithDelegates>(c => c.GetMunicipalityId() == admParent.Id))
                        {
                            ADMCitiesWithDelegates city = Enum.GetValues(typeof(ADMCitiesWithDelegates)).Cast<ADMCitiesWithDelegates>().First<ADMCitiesWithDelegates>(c => c.GetMunicipalityId() == admParent.Id);
                            this.InitializeParentChildrenRelation((long) city);
                            if (this.admParentAllChildren[(long) city].ContainsKey((byte) item.AdmLevel) && !this.admParentAllChildren[(long) city][(byte) item.AdmLevel].Contains(item.Id))
                            {
                                this.admParentAllChildren[(long) city][(byte) item.AdmLevel].Add(item.Id);
                            }
                        }
                        // The street is also listed in the all-children set of the city that
                        // GetCity returns for it.
                        this.InitializeParentChildrenRelation(item.GetCity().Id);
                        if (this.admParentAllChildren[item.GetCity().Id].ContainsKey((byte) item.AdmLevel) && !this.admParentAllChildren[item.GetCity().Id][(byte) item.AdmLevel].Contains(item.Id))
                        {
                            this.admParentAllChildren[item.GetCity().Id][(byte) item.AdmLevel].Add(item.Id);
                        }
                        if (this.admParentChildren[item.GetCity().Id][(byte) ADMLevel.SubCity].Count > 0)
                        {
                            foreach (ADM subCity in item.GetCity().GetSubCities())
                            {
                                this.InitializeParentChildrenRelation(subCity.Id);
                                if (this.admParentAllChildren[subCity.Id].ContainsKey((byte) item.AdmLevel) && !this.admParentAllChildren[subCity.Id][(byte) item.AdmLevel].Contains(item.Id))
                                {
                                    this.admParentAllChildren[subCity.Id][(byte) item.AdmLevel].Add(item.Id);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Merges the results of GetAllChildren. Every item goes into admParent's all-children
        /// list, and into the direct-child list only when its DirectParentId equals admParent.
        /// Unlike AddToCache, it adds neither admParent to admById nor any child-to-parent link.
        /// </summary>
        private void AddToLookUpCache(ADM admParent, List<ADM> newItems)
        {
            lock (this)
            {
                this.InitializeParentChildrenRelation(admParent.Id);
                foreach (ADM item in newItems)
                {
                    if (!this.admById.ContainsKey(item.Id))
                    {
                        this.admById.Add(item.Id, item);
                    }
                    if (this.admParentAllChildren[admParent.Id].ContainsKey((byte) item.AdmLevel) && !this.admParentAllChildren[admParent.Id][(byte) item.AdmLevel].Contains(item.Id))
                    {
                        this.admParentAllChildren[admParent.Id][(byte) item.AdmLevel].Add(item.Id);
                    }
                    // Items with a null DirectParentId are recorded only in the all-children list.
                    if (item.DirectParentId.HasValue && ((item.DirectParentId.Value == admParent.Id) && (this.admParentChildren[admParent.Id].ContainsKey((byte) item.AdmLevel) && !this.admParentChildren[admParent.Id][(byte) item.AdmLevel].Contains(item.Id))))
                    {
                        this.admParentChildren[admParent.Id][(byte) item.AdmLevel].Add(item.Id);
                    }
                    // Items that belong directly to another parent are also listed under that
                    // parent's direct children, so lookups from there can hit the cache.
                    if (item.DirectParentId.HasValue && (item.DirectParentId.Value != admParent.Id))
                    {
                        this.InitializeParentChildrenRelation(item.DirectParentId.Value);
                        if (this.admParentChildren[item.DirectParentId.Value].ContainsKey((byte) item.AdmLevel) && !this.admParentChildren[item.DirectParentId.Value][(byte) item.AdmLevel].Contains(item.Id))
                        {
                            this.admParentChildren[item.DirectParentId.Value][(byte) item.AdmLevel].Add(item.Id);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when at least one organisational unit row passes the filters and its code
        /// prefix matches rootADM down to rootADM's level. The loop does not stop at the first
        /// match; it counts every match and tests the count at the end.
        /// </summary>
        public bool CheckADMBranchForOUs(ADM rootADM, bool aliveValuesOnly, List<OrganizationUnitTypes> excludeTypes, bool onlyPSP)
        {
            int matchCnt = 0;
            lock (this)
            {
                // The OU rows are loaded on first use and kept until ClearOUMiniCache or Kill. An
                // empty service result leaves the map empty, so the next call queries the service
                // again.
                if (this.ousWithAdm.Count == 0)
                {
                    foreach (KeyValuePair<long, ArrayList> orgUnit in this.admDictionaryService.GetOUsWithADM())
                    {
                        this.ousWithAdm.Add(orgUnit.Key, orgUnit.Value);
                    }
                }
                // Dates are compared with the framework's business time rather than the system
                // clock.
                DateTime bTime = DataFramework.GetBusinessTime();
                foreach (KeyValuePair<long, ArrayList> orgUnit in this.ousWithAdm)
                {
                    // Null rows are skipped. excludeTypes must not be null, since Contains is
                    // called on it for every row.
                    if ((orgUnit.Value != null) && !excludeTypes.Contains((OrganizationUnitTypes) orgUnit.Value[1]))
                    {
                        // With onlyPSP set, only rows whose service value at position 2 equals
                        // OrganizationUnitServices.PSP go on to be compared.
                        if (onlyPSP && (((long) orgUnit.Value[2]) != (long)OrganizationUnitServices.PSP))
                        {
                            continue;
                        }
                        if (aliveValuesOnly)
                        {
                            // With aliveValuesOnly set, a row whose position 0 flag is true is
                            // dropped before the date test.
                            if ((bool) orgUnit.Value[0])
                            {
                                continue;
                            }
                            DateTime startDate = (DateTime) orgUnit.Value[3];
                            DateTime? endDate = (DateTime?) orgUnit.Value[4];
                            // An OU is skipped when it has not started yet or its end date has
                            // passed; only the archive flag and this test decide the alive filter.
                            if ((startDate > bTime) || (endDate.HasValue && (endDate.Value < bTime)))
                            {
                                continue;
                            }
                        }
                        bool isSame = false;
                        // Each deeper level compares one more code position. For example, a Region
                        // root matches a row only when positions 5, 6 and 7 equal its CountryCode,
                        // MacroRegion and Region. Levels that have no case here, such as Street,
                        // leave isSame false and never count.
                        switch (rootADM.AdmLevel)
                        {
                            case ADMLevel.Country:
                                // Positions are compared as strings with ordinal Equals, so the
                                // stored values must be formatted exactly like the ADM properties.
                                isSame = orgUnit.Value[5].ToString().Equals(rootADM.CountryCode);
                                break;

                            case ADMLevel.MacroRegion:
                                isSame = orgUnit.Value[5].ToString().Equals(rootADM.CountryCode);
                                isSame &= orgUnit.Value[6].ToString().Equals(rootADM.MacroRegion);
                                break;

                            case ADMLevel.Region:
                                isSame = orgUnit.Value[5].ToString().Equals(rootADM.CountryCode);
                                isSame &= orgUnit.Value[6].ToString().Equals(rootADM.MacroRegion);
                                isSame &= orgUnit.Value[7].ToString().Equals(rootADM.Region);
                                break;

                            case ADMLevel.SubRegion:
                                isSame = orgUnit.Value[5].ToString().Equals(rootADM.CountryCode);
                                isSame &= orgUnit.Value[6].ToString().Equals(rootADM.MacroRegion);
                                isSame &= orgUnit.Value[7].ToString().Equals(rootADM.Region);
                                isSame &= orgUnit.Value[8].ToString().Equals(rootADM.Subregion);
                                break;

                            case ADMLevel.District:
                                isSame = orgUnit.Value[5].ToString().Equals(rootADM.CountryCode);
                                isSame &= orgUnit.Value[6].ToString().Equals(rootADM.MacroRegion);
                                isSame &= orgUnit.Value[7].ToString().Equals(rootADM.Region);
                                isSame &= orgUnit.Value[8].ToString().Equals(rootADM.Subregion);
                                isSame &= orgUnit.Value[9].ToString().Equals(rootADM.District);
                                break;

                            case ADMLevel.Municipality:
                                isSame = orgUnit.Value[5].ToString().Equals(rootADM.CountryCode);
                                isSame &= orgUnit.Value[6].ToString().Equals(rootADM.MacroRegion);
                                isSame &= orgUnit.Value[7].ToString().Equals(rootADM.Region);
                                isSame &= orgUnit.Value[8].ToString().Equals(rootADM.Subregion);
                                isSame &= orgUnit.Value[9].ToString().Equals(rootADM.District);
                                isSame &= orgUnit.Value[10].ToString().Equals(rootADM.Municipality);
                                break;

                            case ADMLevel.SubMunicipality:
                            {
                                isSame = orgUnit.Value[5].ToString().Equals(rootADM.CountryCode);
                                isSame &= orgUnit.Value[6].ToString().Equals(rootADM.MacroRegion);
                                isSame &= orgUnit.Value[7].ToString().Equals(rootADM.Region);
                                isSame &= orgUnit.Value[8].ToString().Equals(rootADM.Subregion);
                                isSame &= orgUnit.Value[9].ToString().Equals(rootADM.District);
                                isSame &= orgUnit.Value[10].ToString().Equals(rootADM.Municipality);
                                // The type name id at position 11 must be a boxed long. Both it
                                // and rootADM.AdmTypeNameId are read with .Value, which throws
                                // InvalidOperationException when either is null.
                                bool matchesSoFar = isSame;
                                long? typeNameId = orgUnit.Value[11] as long?;
                                long ouTypeNameId = typeNameId.Value;
                                typeNameId = rootADM.AdmTypeNameId;
                                isSame = matchesSoFar & ouTypeNameId.Equals(typeNameId.Value);
                                break;
                            }
                            case ADMLevel.City:
                            {
                                isSame = orgUnit.Value[5].ToString().Equals(rootADM.CountryCode);
                                isSame &= orgUnit.Value[6].ToString().Equals(rootADM.MacroRegion);
                                isSame &= orgUnit.Value[7].ToString().Equals(rootADM.Region);
                                isSame &= orgUnit.Value[8].ToString().Equals(rootADM.Subregion);
                                isSame &= orgUnit.Value[9].ToString().Equals(rootADM.District);
                                isSame &= orgUnit.Value[10].ToString().Equals(rootADM.Municipality);
                                bool matchesSoFar = isSame;
                                long? typeNameId = orgUnit.Value[11] as long?;
                                long ouTypeNameId = typeNameId.Value;
                                typeNameId = rootADM.AdmTypeNameId;
                                isSame = matchesSoFar & ouTypeNameId.Equals(typeNameId.Value);
                                // City roots also require the city code at position 12 to match.
                                isSame &= orgUnit.Value[12].ToString().Equals(rootADM.CityCode);
                                break;
                            }
                            case ADMLevel.SubCity:
                            {
                                isSame = orgUnit.Value[5].ToString().Equals(rootADM.CountryCode);
                                isSame &= orgUnit.Value[6].ToString().Equals(rootADM.MacroRegion);
                                isSame &= orgUnit.Value[7].ToString().Equals(rootADM.Region);
                                isSame &= orgUnit.Value[8].ToString().Equals(rootADM.Subregion);
                                isSame &= orgUnit.Value[9].ToString().Equals(rootADM.District);
                                isSame &= orgUnit.Value[10].ToString().Equals(rootADM.Municipality);
                                bool matchesSoFar = isSame;
                                long? typeNameId = orgUnit.Value[11] as long?;
                                long ouTypeNameId = typeNameId.Value;
                                typeNameId = rootADM.AdmTypeNameId;
                                isSame = matchesSoFar & ouTypeNameId.Equals(typeNameId.Value);
                                isSame &= orgUnit.Value[12].ToString().Equals(rootADM.CityCode);
                                // Sub-city roots add the sub-city code at position 13 on top of
                                // the city checks.
                                isSame &= orgUnit.Value[13].ToString().Equals(rootADM.SubcityCode);
                                break;
                            }
                        }
                        if (isSame)
                        {
                            matchCnt++;
                        }
                    }
                }
            }
            return (matchCnt > 0);
        }

        /// <summary>
        /// Drops only the OU rows. The next CheckADMBranchForOUs call reloads them from the
        /// service.
        /// </summary>
        public void ClearOUMiniCache()
        {
            lock (this)
            {
                this.ousWithAdm.Clear();
            }
        }
        /// <summary>
        /// Serves the entry from admById or loads it with GetByID. A null result is not cached, so
        /// an unknown id queries the service on every call.
        /// </summary>
        public ADM GetADM(long admId)
        {
            ADM adm = null;
            lock (this)
            {
                if (!this.admById.ContainsKey(admId))
                {
                    adm = this.admDictionaryService.GetByID(admId);
                    if (adm != null)
                    {
                        this.admById.Add(admId, adm);
                    }
                }
                else
                {
                    adm = this.admById[admId];
                }
            }
            if (adm == null)
            {
                return null;
            }
            // The clone is made outside the lock. The cached instance is never handed out.
            return (ADM) adm.Clone();
        }

        public List<ADM> GetByName(string name, ADMLevel? maxLevel)
        {
            return this.GetByName(name, maxLevel, false, false);
        }

        /// <summary>
        /// Name searches skip the cache and go straight to the service on every call.
        /// </summary>
        public List<ADM> GetByName(string name, ADMLevel? maxLevel, bool sortByLevel, bool similar)
        {
            return this.admDictionaryService.GetByName(name, maxLevel, sortByLevel, similar);
        }

        /// <summary>
        /// Loads the countries when none are cached. Otherwise it checks that the POL country is
        /// still present in both maps, and on failure wipes every cache through Kill and reloads.
        /// It returns clones of all cached countries.
        /// </summary>
        public List<ADM> GetCountries()
        {
            List<ADM> countries = new List<ADM>();
            lock (this)
            {
                if (this.admCountries.Count == 0)
                {
                    this.AddCountriesToCache(this.admDictionaryService.GetCountries());
                }
                else
                {
                    // FirstOrDefault on KeyValuePair yields Key 0 when no POL entry exists, which
                    // is why the test below treats a key of 0 or less as missing.
                    KeyValuePair<long, string> polCountry = this.admCountries.FirstOrDefault<KeyValuePair<long, string>>(c => ADMCountryCode.POL.Equals(c.Value));
                    if ((polCountry.Key <= 0L) || !this.admById.ContainsKey(polCountry.Key))
                    {
                        // Kill clears every map, not only the countries, so all children and OU
                        // rows are fetched again later.
                        this.Kill();
                        this.AddCountriesToCache(this.admDictionaryService.GetCountries());
                    }
                }
                // Each admCountries key is expected to be in admById, which AddCountriesToCache
                // keeps true for the countries it adds.
                foreach (long id in this.admCountries.Keys)
                {
                    countries.Add((ADM) this.admById[id].Clone());
                }
            }
            return countries;
        }
        /// <summary>
        /// Walks the levels below Country from the nearest upward: first a cache read, then a
        /// service fetch. It stops at the first level that yields anything. For example, with no
        /// MacroRegion children it tries Region next, and it returns an empty list if every level
        /// is empty.
        /// </summary>
        public List<ADM> GetChildrenForCountry(ADM country)
        {
            List<ADM> lrm = new List<ADM>();
            foreach (byte level in this.GetChildrenLevelsToSearch(ADMLevel.Country))
            {
                this.GetFromCache(country.Id, level, ref lrm);
                if (lrm.Count != 0)
                {
                    break;
                }
                // The list is replaced rather than appended to, so the empty cache read and the
                // fetch result never mix.
                lrm = this.GetChildrenForCountry(country, this.GetADMLevel(level), true);
                if (lrm.Count > 0)
                {
                    break;
                }
            }
            return lrm;
        }

        /// <summary>
        /// With skipCache set, the service is always called, and the result is still read back
        /// through the cache so that clones are returned.
        /// </summary>
        public List<ADM> GetChildrenForCountry(ADM country, ADMLevel childLevel, bool skipCache)
        {
            List<ADM> children = new List<ADM>();
            if (!skipCache)
            {
                this.GetFromCache(country.Id, this.GetLevelId(childLevel), ref children);
            }
            if (children.Count == 0)
            {
                // An empty service answer caches nothing, so the next call for the same level
                // queries the service again.
                this.AddToCache(country, this.admDictionaryService.GetChildren(country, childLevel));
                this.GetFromCache(country.Id, this.GetLevelId(childLevel), ref children);
            }
            return children;
        }

        /// <summary>
        /// Starts from adm.AdmLevel rather than a fixed level, so the search covers every level
        /// deeper than the given entry. The call at 417 passes a byte and binds to the private
        /// overload.
        /// </summary>
        public List<ADM> GetChildrenForMacroRegion(ADM adm)
        {
            List<ADM> children = new List<ADM>();
            foreach (byte level in this.GetChildrenLevelsToSearch(adm.AdmLevel))
            {
                this.GetFromCache(adm.Id, level, ref children);
                if (children.Count != 0)
                {
                    break;
                }
                children = this.GetChildrenForMacroRegion(adm, level, true);
                if (children.Count > 0)
                {
                    break;
                }
            }
            return children;
        }

        /// <summary>
        /// The public ADMLevel overloads convert the level to a byte and defer to the private byte
        /// versions below.
        /// </summary>
        public List<ADM> GetChildrenForMacroRegion(ADM adm, ADMLevel childLevel, bool skipCache)
        {
            return this.GetChildrenForMacroRegion(adm, Convert.ToByte(childLevel), skipCache);
        }

        /// <summary>
        /// Same nearest-level-first search as GetChildrenForMacroRegion, applied to a region.
        /// </summary>
        public List<ADM> GetChildrenForRegion(ADM adm)
        {
            List<ADM> children = new List<ADM>();
            foreach (byte level in this.GetChildrenLevelsToSearch(adm.AdmLevel))
            {
                this.GetFromCache(adm.Id, level, ref children);
                if (children.Count != 0)
                {
                    break;
                }
                children = this.GetChildrenForRegion(adm, level, true);
                if (children.Count > 0)
                {
                    break;
                }
            }
            return children;
        }

        public List<ADM> GetChildrenForRegion(ADM adm, ADMLevel childLevel, bool skipCache)
        {
            return this.GetChildrenForRegion(adm, Convert.ToByte(childLevel), skipCache);
        }

        /// <summary>
        /// Same nearest-level-first search, applied to a sub-region.
        /// </summary>
        public List<ADM> GetChildrenForSubRegion(ADM adm)
        {
            List<ADM> children = new List<ADM>();
            foreach (byte level in this.GetChildrenLevelsToSearch(adm.AdmLevel))
            {
                this.GetFromCache(adm.Id, level, ref children);
                if (children.Count != 0)
                {
                    break;
                }
                children = this.GetChildrenForSubRegion(adm, level, true);
                if (children.Count > 0)
                {
                    break;
                }
            }
            return children;
        }
        public List<ADM> GetChildrenForSubRegion(ADM adm, ADMLevel childLevel, bool skipCache)
        {
            return this.GetChildrenForSubRegion(adm, Convert.ToByte(childLevel), skipCache);
        }

        /// <summary>
        /// Same nearest-level-first search, applied to a district.
        /// </summary>
        public List<ADM> GetChildrenForDistrict(ADM adm)
        {
            List<ADM> children = new List<ADM>();
            foreach (byte level in this.GetChildrenLevelsToSearch(adm.AdmLevel))
            {
                this.GetFromCache(adm.Id, level, ref children);
                if (children.Count != 0)
                {
                    break;
                }
                children = this.GetChildrenForDistrict(adm, level, true);
                if (children.Count > 0)
                {
                    break;
                }
            }
            return children;
        }

        public List<ADM> GetChildrenForDistrict(ADM adm, ADMLevel childLevel, bool skipCache)
        {
            return this.GetChildrenForDistrict(adm, Convert.ToByte(childLevel), skipCache);
        }

        /// <summary>
        /// Does the usual nearest-level-first search. If that returns sub-municipalities of the
        /// WarsawSubCity or CityDelegate type names, it also adds the municipality's cities,
        /// leaving out those that carry either of the two type names.
        /// </summary>
        public List<ADM> GetChildrenForMunicipality(ADM adm)
        {
            List<ADM> children = new List<ADM>();
            foreach (byte level in this.GetChildrenLevelsToSearch(adm.AdmLevel))
            {
                this.GetFromCache(adm.Id, level, ref children);
                if (children.Count != 0)
                {
                    break;
                }
                children = this.GetChildrenForMunicipality(adm, level, true);
                if (children.Count > 0)
                {
                    break;
                }
            }
            // Only SubMunicipality children carrying one of these two type name ids trigger the
            // extra city lookup.
            if (children.Any<ADM>(c => (c.AdmLevel == ADMLevel.SubMunicipality) && (c.AdmTypeNameId.Equals((long)ADMTypeName.WarsawSubCity) || c.AdmTypeNameId.Equals((long)ADMTypeName.CityDelegate))))
            {
                List<ADM> cities = new List<ADM>();
                // The City level is used for the cache read; if nothing is found there,
                // eighth-level children are fetched from the service.
                this.GetFromCache(adm.Id, this.GetLevelId(ADMLevel.City), ref cities);
                if (cities.Count == 0)
                {
                    cities = this.GetChildrenForMunicipality(adm, ADMLevel.City, true);
                }
                // A city with no type name id is kept. Cities with either of the two listed type
                // names are dropped before they are appended to the sub-municipality results.
                children.AddRange(cities.Where<ADM>(c => !c.AdmTypeNameId.HasValue || (!c.AdmTypeNameId.Value.Equals((long)ADMTypeName.WarsawSubCity) && !c.AdmTypeNameId.Value.Equals((long)ADMTypeName.CityDelegate))));
            }
            return children;
        }

        public List<ADM> GetChildrenForMunicipality(ADM adm, ADMLevel childLevel, bool skipCache)
        {
            return this.GetChildrenForMunicipality(adm, Convert.ToByte(childLevel), skipCache);
        }

        /// <summary>
        /// Same nearest-level-first search, applied to a sub-municipality.
        /// </summary>
        public List<ADM> GetChildrenForSubMunicipality(ADM adm)
        {
            List<ADM> children = new List<ADM>();
            foreach (byte level in this.GetChildrenLevelsToSearch(adm.AdmLevel))
            {
                this.GetFromCache(adm.Id, level, ref children);
                if (children.Count != 0)
                {
                    break;
                }
                children = this.GetChildrenForSubMunicipality(adm, level, true);
                if (children.Count > 0)
                {
                    break;
                }
            }
            return children;
        }

        public List<ADM> GetChildrenForSubMunicipality(ADM adm, ADMLevel childLevel, bool skipCache)
        {
            return this.GetChildrenForSubMunicipality(adm, Convert.ToByte(childLevel), skipCache);
        }

        /// <summary>
        /// Returns the direct SubCity children followed by the direct Street children. Both levels
        /// are fetched only when both cached lists are empty, so if one level is cached the other
        /// is not loaded here.
        /// </summary>
        public List<ADM> GetChildrenForCity(ADM adm)
        {
            List<ADM> children = new List<ADM>();
            this.GetFromCache(adm.Id, Convert.ToByte(ADMLevel.SubCity), ref children);
            this.GetFromCache(adm.Id, Convert.ToByte(ADMLevel.Street), ref children);
            if (children.Count == 0)
            {
                this.AddToCache(adm, this.admDictionaryService.GetChildren(adm, ADMLevel.SubCity));
                this.AddToCache(adm, this.admDictionaryService.GetChildren(adm, ADMLevel.Street));
                this.GetFromCache(adm.Id, Convert.ToByte(ADMLevel.SubCity), ref children);
                this.GetFromCache(adm.Id, Convert.ToByte(ADMLevel.Street), ref children);
            }
            return children;
        }

        /// <summary>
        /// Street look-up for a city, served from the all-children lists. For an id listed in
        /// ADMCitiesWithDelegates, the streets are fetched for the city's municipality but stored
        /// under the city id.
        /// </summary>
        public List<ADM> GetLookUpChildrenForCity(ADM adm)
        {
            List<ADM> children = new List<ADM>();
            this.GetFromLookUpCache(adm.Id, Convert.ToByte(ADMLevel.Street), ref children);
            if (children.Count == 0)
            {
                if (Enum.GetValues(typeof(ADMCitiesWithDelegates)).Cast<ADMCitiesWithDelegates>().Any<ADMCitiesWithDelegates>(c => ((long) c) == adm.Id))
                {
                    this.AddToLookUpCache(adm, this.admDictionaryService.GetAllChildren(adm.GetMunicipality(), ADMLevel.Street));
                }
                else
                {
                    this.AddToLookUpCache(adm, this.admDictionaryService.GetAllChildren(adm, ADMLevel.Street));
                }
                this.GetFromLookUpCache(adm.Id, Convert.ToByte(ADMLevel.Street), ref children);
            }
            return children;
        }

        public List<ADM> GetChildrenForCity(ADM adm, ADMLevel childLevel, bool skipCache)
        {
            return this.GetChildrenForCity(adm, Convert.ToByte(childLevel), skipCache);
        }

        /// <summary>
        /// Reads and fills the look-up lists rather than the direct-child lists.
        /// </summary>
        public List<ADM> GetAllChildrenForCity(ADM adm, ADMLevel childLevel, bool skipCache)
        {
            return this.GetAllChildrenForCity(adm, Convert.ToByte(childLevel), skipCache);
        }

        /// <summary>
        /// Direct streets of a sub-city, loaded through AddToCache on a miss.
        /// </summary>
        public List<ADM> GetChildrenForSubCity(ADM adm)
        {
            List<ADM> children = new List<ADM>();
            this.GetFromCache(adm.Id, Convert.ToByte(ADMLevel.Street), ref children);
            if (children.Count == 0)
            {
                this.AddToCache(adm, this.admDictionaryService.GetChildren(adm, ADMLevel.Street));
                this.GetFromCache(adm.Id, Convert.ToByte(ADMLevel.Street), ref children);
            }
            return children;
        }

        /// <summary>
        /// On a miss it fetches every street of the parent city and stores them all under this
        /// sub-city's look-up list at Street level, because AddToLookUpCache files each item under
        /// the parent it is given.
        /// </summary>
        public List<ADM> GetAllChildrenForSubCity(ADM adm)
        {
            List<ADM> children = new List<ADM>();
            this.GetFromLookUpCache(adm.Id, Convert.ToByte(ADMLevel.Street), ref children);
            if (children.Count == 0)
            {
                this.AddToLookUpCache(adm, this.admDictionaryService.GetAllChildren(adm.GetCity(), ADMLevel.Street));
                this.GetFromLookUpCache(adm.Id, Convert.ToByte(ADMLevel.Street), ref children);
            }
            return children;
        }

        public ADM GetParent(ADM adm, ADMLevel parentLevel)
        {
            return this.GetParent(adm, Convert.ToByte(parentLevel));
        }
        /// <summary>
        /// Uses the stored ancestor if it is known and cached. Otherwise it climbs through
        /// GetParent, recording every ancestor it passes, and stops when it reaches a level at or
        /// above the one requested.
        /// </summary>
        public ADM GetParent(ADM adm, byte parentLevelId)
        {
            lock (this)
            {
                ADM parent;
                this.InitializeChildParentRelation(adm.Id);
                // parentLevelId must be a defined ADMLevel byte; any other value throws
                // KeyNotFoundException on this indexer.
                long? parentId = this.admChildParent[adm.Id][parentLevelId];
                if (parentId.HasValue && this.admById.ContainsKey(parentId.Value))
                {
                    parent = (ADM) this.admById[parentId.Value].Clone();
                }
                else
                {
                    ADMLevel level = this.GetADMLevel(parentLevelId);
                    ADM child = adm;
                    short cnt = 0;
                    do
                    {
                        // Stops a cyclic or overly deep parent chain: the walk throws
                        // InvalidOperationException once more than 0x3e8 steps have been taken.
                        if (cnt > 0x3e8)
                        {
                            throw new InvalidOperationException("Błędne wartości w tabeli SWD_GEO_ADM. Nie można odczytać elementu nadrzędnego.");
                        }
                        cnt = (short) (cnt + 1);
                        child = child.GetParent();
                        if (child.Id != adm.Id)
                        {
                            // Every ancestor met on the way is remembered under its own level, so
                            // later requests for shallower levels resolve without walking.
                            this.admChildParent[adm.Id][(byte) child.AdmLevel] = new long?(child.Id);
                            if (!this.admById.ContainsKey(child.Id))
                            {
                                this.admById[child.Id] = child;
                            }
                        }
                    }
                    while (child.AdmLevel > level);
                    if (child == null)
                    {
                        return null;
                    }
                    // Example: asked for Region, a chain that jumps from District to Country ends
                    // on Country, which does not equal Region, so the result is null.
                    parent = (child.AdmLevel == level) ? ((ADM) child.Clone()) : null;
                }
                return parent;
            }
        }
        /// <summary>
        /// Appends clones to the caller's list and never clears it, which is how GetChildrenForCity
        /// merges two levels into one list. An unknown parent leaves the list untouched.
        /// </summary>
        private void GetFromCache(long admParentId, byte childLevelId, ref List<ADM> children)
        {
            lock (this)
            {
                if (!this.admParentChildren.ContainsKey(admParentId) || !this.admParentChildren[admParentId].ContainsKey(childLevelId))
                {
                    return;
                }
                foreach (long id in this.admParentChildren[admParentId][childLevelId])
                {
                    ADM child = this.admById[id];
                    // Ids whose cached entry now has a different level, for example after
                    // UpdateADMElement replaced it, are filtered out.
                    if (((byte) child.AdmLevel) == childLevelId)
                    {
                        children.Add((ADM) child.Clone());
                    }
                }
            }
        }

        /// <summary>
        /// Same as GetFromCache but reads the all-children look-up lists.
        /// </summary>
        private void GetFromLookUpCache(long admParentId, byte childLevelId, ref List<ADM> children)
        {
            lock (this)
            {
                if (!this.admParentAllChildren.ContainsKey(admParentId) || !this.admParentAllChildren[admParentId].ContainsKey(childLevelId))
                {
                    return;
                }
                foreach (long id in this.admParentAllChildren[admParentId][childLevelId])
                {
                    ADM child = this.admById[id];
                    if (((byte) child.AdmLevel) == childLevelId)
                    {
                        children.Add((ADM) child.Clone());
                    }
                }
            }
        }

        /// <summary>
        /// The private byte overloads all follow one pattern: an optional cache read, and on an
        /// empty result a GetChildren call whose results go through AddToCache and are read back.
        /// </summary>
        private List<ADM> GetChildrenForMacroRegion(ADM adm, byte childLevelId, bool skipCache)
        {
            List<ADM> children = new List<ADM>();
            if (!skipCache)
            {
                this.GetFromCache(adm.Id, childLevelId, ref children);
            }
            if (children.Count == 0)
            {
                // GetADMLevel turns the byte back into the enum for the service call.
                this.AddToCache(adm, this.admDictionaryService.GetChildren(adm, this.GetADMLevel(childLevelId)));
                this.GetFromCache(adm.Id, childLevelId, ref children);
            }
            return children;
        }

        private List<ADM> GetChildrenForRegion(ADM adm, byte childLevelId, bool skipCache)
        {
            List<ADM> children = new List<ADM>();
            if (!skipCache)
            {
                this.GetFromCache(adm.Id, childLevelId, ref children);
            }
            if (children.Count == 0)
            {
                this.AddToCache(adm, this.admDictionaryService.GetChildren(adm, this.GetADMLevel(childLevelId)));
                this.GetFromCache(adm.Id, childLevelId, ref children);
            }
            return children;
        }

        private List<ADM> GetChildrenForSubRegion(ADM adm, byte childLevelId, bool skipCache)
        {
            List<ADM> children = new List<ADM>();
            if (!skipCache)
            {
                this.GetFromCache(adm.Id, childLevelId, ref children);
            }
            if (children.Count == 0)
            {
                this.AddToCache(adm, this.admDictionaryService.GetChildren(adm, this.GetADMLevel(childLevelId)));
                this.GetFromCache(adm.Id, childLevelId, ref children);
            }
            return children;
        }

        private List<ADM> GetChildrenForDistrict(ADM adm, byte childLevelId, bool skipCache)
        {
            List<ADM> children = new List<ADM>();
            if (!skipCache)
            {
                this.GetFromCache(adm.Id, childLevelId, ref children);
            }
            if (children.Count == 0)
            {
                this.AddToCache(adm, this.admDictionaryService.GetChildren(adm, this.GetADMLevel(childLevelId)));
                this.GetFromCache(adm.Id, childLevelId, ref children);
            }
            return children;
        }

        private List<ADM> GetChildrenForMunicipality(ADM adm, byte childLevelId, bool skipCache)
        {
            List<ADM> children = new List<ADM>();
            if (!skipCache)
            {
                this.GetFromCache(adm.Id, childLevelId, ref children);
            }
            if (children.Count == 0)
            {
                this.AddToCache(adm, this.admDictionaryService.GetChildren(adm, this.GetADMLevel(childLevelId)));
                this.GetFromCache(adm.Id, childLevelId, ref children);
            }
            return children;
        }

        private List<ADM> GetChildrenForSubMunicipality(ADM adm, byte childLevelId, bool skipCache)
        {
            List<ADM> children = new List<ADM>();
            if (!skipCache)
            {
                this.GetFromCache(adm.Id, childLevelId, ref children);
            }
            if (children.Count == 0)
            {
                this.AddToCache(adm, this.admDictionaryService.GetChildren(adm, this.GetADMLevel(childLevelId)));
                this.GetFromCache(adm.Id, childLevelId, ref children);
            }
            return children;
        }

        private List<ADM> GetChildrenForCity(ADM adm, byte childLevelId, bool skipCache)
        {
            List<ADM> children = new List<ADM>();
            if (!skipCache)
            {
                this.GetFromCache(adm.Id, childLevelId, ref children);
            }
            if (children.Count == 0)
            {
                this.AddToCache(adm, this.admDictionaryService.GetChildren(adm, this.GetADMLevel(childLevelId)));
                this.GetFromCache(adm.Id, childLevelId, ref children);
            }
            return children;
        }

        /// <summary>
        /// Look-up version of the city fetch. Delegated cities are queried through their
        /// municipality, and every result is stored under the city's own id.
        /// </summary>
        private List<ADM> GetAllChildrenForCity(ADM adm, byte childLevelId, bool skipCache)
        {
            List<ADM> children = new List<ADM>();
            if (!skipCache)
            {
                this.GetFromLookUpCache(adm.Id, childLevelId, ref children);
            }
            if (children.Count == 0)
            {
                if (Enum.GetValues(typeof(ADMCitiesWithDelegates)).Cast<ADMCitiesWithDelegates>().Any<ADMCitiesWithDelegates>(c => ((long) c) == adm.Id))
                {
                    this.AddToLookUpCache(adm, this.admDictionaryService.GetAllChildren(adm.GetMunicipality(), this.GetADMLevel(childLevelId)));
                }
                else
                {
                    this.AddToLookUpCache(adm, this.admDictionaryService.GetAllChildren(adm, this.GetADMLevel(childLevelId)));
                }
                this.GetFromLookUpCache(adm.Id, childLevelId, ref children);
            }
            return children;
        }

        /// <summary>
        /// Idempotent. The first call gives the child a null ancestor slot for every level, so
        /// later indexing by any ADMLevel byte succeeds.
        /// </summary>
        private void InitializeChildParentRelation(long childId)
        {
            lock (this)
            {
                if (!this.admChildParent.ContainsKey(childId))
                {
                    this.admChildParent.Add(childId, new Dictionary<byte, long?>());
                    foreach (byte admLevel in this.admLevelsValues)
                    {
                        this.admChildParent[childId].Add(admLevel, null);
                    }
                }
            }
        }

        /// <summary>
        /// Idempotent. It fills both relation maps with empty per-level lists, so an id known to
        /// one map is known to the other whenever it is created through this method.
        /// </summary>
        private void InitializeParentChildrenRelation(long parentId)
        {
            lock (this)
            {
                if (!this.admParentChildren.ContainsKey(parentId))
                {
                    this.admParentChildren.Add(parentId, new Dictionary<byte, List<long>>());
                    foreach (byte admLevel in this.admLevelsValues)
                    {
                        this.admParentChildren[parentId].Add(admLevel, new List<long>());
                    }
                }
                if (!this.admParentAllChildren.ContainsKey(parentId))
                {
                    this.admParentAllChildren.Add(parentId, new Dictionary<byte, List<long>>());
                    foreach (byte admLevel in this.admLevelsValues)
                    {
                        this.admParentAllChildren[parentId].Add(admLevel, new List<long>());
                    }
                }
            }
        }

        /// <summary>
        /// Empties all six maps. The level table and the frame subscription stay, so the cache
        /// refills lazily afterwards.
        /// </summary>
        public void Kill()
        {
            lock (this)
            {
                this.admChildParent.Clear();
                this.admParentChildren.Clear();
                this.admParentAllChildren.Clear();
                this.admById.Clear();
                this.admCountries.Clear();
                this.ousWithAdm.Clear();
            }
        }

        /// <summary>
        /// Runs on whatever thread raises the frame event. FrameData is cast without a check, so a
        /// payload of any other type throws InvalidCastException.
        /// </summary>
        public void ProcessAccFrame(object obj, FrameDataEventArgs args)
        {
            int comNum = ((XDictionaryFrame.XDictionaryData) args.FrameData).CommandNumber;
            // Only command number 7 has an effect; every other command leaves the cache as it is.
            if (comNum == 7)
            {
                this.Kill();
            }
        }

        /// <summary>
        /// Refreshes an entry only if it is already cached. When the service no longer returns it,
        /// the whole cache is dropped instead. The relation maps are not touched, so stored links
        /// keep pointing at this id.
        /// </summary>
        public void UpdateADMElement(long admId)
        {
            lock (this)
            {
                if (this.admById.ContainsKey(admId))
                {
                    ADM updated = this.admDictionaryService.GetByID(admId);
                    if (updated == null)
                    {
                        this.Kill();
                        return;
                    }
                    this.admById.Remove(admId);
                    this.admById.Add(admId, updated);
                }
            }
        }

        private ADMLevel GetADMLevel(byte levelId)
        {
            // Enum.Parse accepts any numeric string, so a byte that is not a defined ADMLevel
            // still yields an enum value instead of an error.
            return (ADMLevel) Enum.Parse(typeof(ADMLevel), levelId.ToString());
        }

        private byte GetLevelId(ADMLevel level)
        {
            return Convert.ToByte(level);
        }

        private byte[] GetChildrenLevelsToSearch(ADMLevel parentLevel)
        {
            return this.GetChildrenLevelsToSearch(Convert.ToByte(parentLevel));
        }

        /// <summary>
        /// Returns every level byte strictly greater than parentLevel, in the table's ascending
        /// order. For example, a Country parent gets every other level, nearest first, and the
        /// deepest level gets an empty array.
        /// </summary>
        private byte[] GetChildrenLevelsToSearch(byte parentLevel)
        {
            List<byte> forSearch = new List<byte>();
            for (int i = 0; i < this.admLevelsValues.Length; i++)
            {
                if (this.admLevelsValues[i] > parentLevel)
                {
                    forSearch.Add(this.admLevelsValues[i]);
                }
            }
            return forSearch.ToArray();
        }
    }
}
