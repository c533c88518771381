/*
 * Implements IADMDictionaryFramework on top of one ADMDictionaryCache that each instance creates
 * and keeps. Most members pass their arguments straight to that cache. Its own logic sits in
 * GetParent and the private GetChildren. Both compare the requested level with the node's own
 * AdmLevel and return early when the request points the wrong way in the level order the checks
 * imply: Country, MacroRegion, Region, SubRegion, District, Municipality, SubMunicipality, City,
 * SubCity, Street. GetParent then returns null and GetChildren an empty list; only other requests
 * reach the cache. Kill, ClearOUMiniCache and UpdateADMElement act on the same cache that the
 * lookups read.
 */
using System;
using System.Collections.Generic;
using Obvetor.ObraTix.DataModelFacades;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.DictionaryFrameworks.Implementation
{
    public class ADMDictionaryFrameworkImpl : IADMDictionaryFramework
    {
        /// <summary>
        /// Held per framework instance and never replaced, so every lookup and every invalidation
        /// call below goes to this same cache.
        /// </summary>
        private ADMDictionaryCache admCache = new ADMDictionaryCache();

        /// <summary>
        /// Straight pass-through; the cache alone decides how the flags and the excluded types
        /// filter the branch.
        /// </summary>
        public bool CheckADMBranchForOUs(ADM rootADM, bool aliveValuesOnly, List<OrganizationUnitTypes> excludeTypes, bool onlyPSP)
        {
            return admCache.CheckADMBranchForOUs(rootADM, aliveValuesOnly, excludeTypes, onlyPSP);
        }


        /// <summary>
        /// Forwarded to the shared cache, so later lookups through this instance see whatever state
        /// the cache keeps after the call.
        /// </summary>
        public void Kill()
        {
            admCache.Kill();
        }

        public void ClearOUMiniCache()
        {
            admCache.ClearOUMiniCache();
        }

        /// <summary>
        /// Passes only the id, so the cache refreshes that one element and leaves the rest of what
        /// it holds unchanged.
        /// </summary>
        public void UpdateADMElement(long admId)
        {
            admCache.UpdateADMElement(admId);
        }

        public ADM GetADM(long admId)
        {
            return admCache.GetADM(admId);
        }

        public List<ADM> GetByName(string name, ADMLevel? maxLevel)
        {
            return admCache.GetByName(name, maxLevel);
        }

        /// <summary>
        /// The shorter overload above goes to a different cache overload rather than filling in
        /// sortByLevel and similar here, so defaults for those flags are set inside the cache.
        /// </summary>
        public List<ADM> GetByName(string name, ADMLevel? maxLevel, bool sortByLevel, bool similar)
        {
            return admCache.GetByName(name, maxLevel, sortByLevel, similar);
        }

        /// <summary>
        /// Filters requests that cannot name an ancestor before asking the cache. For example, a
        /// City child with parentLevel Street or SubCity returns null at once, while parentLevel
        /// Region goes to the cache.
        /// </summary>
        public ADM GetParent(ADM child, ADMLevel parentLevel)
        {
            // Asking for the child's own level returns the child itself, not null. That is why the
            // same-level entries in the lists below are never reached.
            if (child.AdmLevel == parentLevel)
            {
                return child;
            }

            // Each case lists the levels at or below the child's own level and returns null for
            // them. A Street child has no case, so every parentLevel other than Street goes to the
            // cache for it.
            switch (child.AdmLevel)
            {
                // A Country has nothing above it, so any parentLevel other than Country gives null
                // without a cache call.
                case ADMLevel.Country:
                    return null;
                case ADMLevel.MacroRegion:
                    if (parentLevel == ADMLevel.Street || parentLevel == ADMLevel.SubCity ||
                        parentLevel == ADMLevel.City ||
                        parentLevel == ADMLevel.SubMunicipality ||
                        parentLevel == ADMLevel.Municipality ||
                        parentLevel == ADMLevel.District ||
                        parentLevel == ADMLevel.SubRegion ||
                        parentLevel == ADMLevel.Region ||
                        parentLevel == ADMLevel.MacroRegion)
                    {
                        return null;
                    }
                    break;
                case ADMLevel.Region:
                    if (parentLevel == ADMLevel.Street || parentLevel == ADMLevel.SubCity ||
                        parentLevel == ADMLevel.City ||
                        parentLevel == ADMLevel.SubMunicipality ||
                        parentLevel == ADMLevel.Municipality ||
                        parentLevel == ADMLevel.District ||
                        parentLevel == ADMLevel.SubRegion ||
                        parentLevel == ADMLevel.Region)
                    {
                        return null;
                    }
                    break;
                case ADMLevel.SubRegion:
                    if (parentLevel == ADMLevel.Street || parentLevel == ADMLevel.SubCity ||
                        parentLevel == ADMLevel.City ||
                        parentLevel == ADMLevel.SubMunicipality ||
                        parentLevel == ADMLevel.Municipality ||
                        parentLevel == ADMLevel.District ||
                        parentLevel == ADMLevel.SubRegion)
                    {
                        return null;
                    }
                    break;
                case ADMLevel.District:
                    if (parentLevel == ADMLevel.Street || parentLevel == ADMLevel.SubCity ||
                        parentLevel == ADMLevel.City ||
                        parentLevel == ADMLevel.SubMunicipality ||
                        parentLevel == ADMLevel.Municipality ||
                        parentLevel == ADMLevel.District)
                    {
                        return null;
                    }
                    break;
                case ADMLevel.Municipality:
                    if (parentLevel == ADMLevel.Street || parentLevel == ADMLevel.SubCity ||
                        parentLevel == ADMLevel.City ||
                        parentLevel == ADMLevel.SubMunicipality ||
                        parentLevel == ADMLevel.Municipality)
                    {
                        return null;
                    }
                    break;
                case ADMLevel.SubMunicipality:
                    if (parentLevel == ADMLevel.Street || parentLevel == ADMLevel.SubCity ||
                        parentLevel == ADMLevel.City ||
                        parentLevel == ADMLevel.SubMunicipality)
                    {
                        return null;
                    }
                    break;
                case ADMLevel.City:
                    if (parentLevel == ADMLevel.Street || parentLevel == ADMLevel.SubCity ||
                        parentLevel == ADMLevel.City)
                    {
                        return null;
                    }
                    break;
                // For a SubCity child, only Street is below it. For example, parentLevel City
                // falls through to the cache lookup.
                case ADMLevel.SubCity:
                    if (parentLevel == ADMLevel.Street || parentLevel == ADMLevel.SubCity)
                    {
                        return null;
                    }
                    break;
            }

            // Reached only when parentLevel is strictly above the child's level, or when the
            // child's level has no case above.
            return admCache.GetParent(child, parentLevel);
        }

        /// <summary>
        /// The two GetChildren overloads pass lookUpCache false and the GetAllChildren overloads
        /// pass true. The flag changes the result only for City and SubCity parents.
        /// </summary>
        public List<ADM> GetChildren(ADM parent)
        {
            return GetChildren(parent, null, false);
        }

        public List<ADM> GetChildren(ADM parent, ADMLevel childLevel)
        {
            return GetChildren(parent, childLevel, false);
        }

        public List<ADM> GetAllChildren(ADM parent)
        {
            return GetChildren(parent, null, true);
        }

        public List<ADM> GetAllChildren(ADM parent, ADMLevel childLevel)
        {
            return GetChildren(parent, childLevel, true);
        }

        /// <summary>
        /// Countries have no parent node, so they are fetched with their own cache call instead of
        /// through GetChildren.
        /// </summary>
        public List<ADM> GetCountries()
        {
            return admCache.GetCountries();
        }

        /// <summary>
        /// Sends the request to the cache method for the parent's level. A childLevel at or above
        /// the parent's level gives an empty list. For example, a District parent with childLevel
        /// Region returns empty, while childLevel Municipality calls GetChildrenForDistrict(parent,
        /// Municipality, false).
        /// </summary>
        private List<ADM> GetChildren(ADM parent, ADMLevel? childLevel, bool lookUpCache)
        {
            // Converts the level by its name, so the parsed value is the ADMLevel member with the
            // same name. Enum.Parse throws if that name is not a member, and a null parent fails
            // here before any cache call.
            ADMLevel admLevel = (ADMLevel) Enum.Parse(typeof (ADMLevel), parent.AdmLevel.ToString());
            List<ADM> retVal = null;

            // Every return in this method is either a new list or the non-null retVal, so callers
            // never receive null.
            switch (admLevel)
            {
                case ADMLevel.Country:

                    // A null childLevel asks the cache for the parent's children with no level
                    // filter, through the one-argument overload.
                    if (childLevel != null)
                    {
                        if (childLevel == ADMLevel.Country)
                        {
                            return new List<ADM>();
                        }
                        retVal = admCache.GetChildrenForCountry(parent, (ADMLevel)childLevel, false);
                    }
                    else
                    {
                        retVal = admCache.GetChildrenForCountry(parent);
                    }
                    break;
                case ADMLevel.MacroRegion:
                    if (childLevel != null)
                    {
                        if (childLevel == ADMLevel.Country || childLevel == ADMLevel.MacroRegion)
                        {
                            return new List<ADM>();
                        }
                        retVal = admCache.GetChildrenForMacroRegion(parent, (ADMLevel)childLevel, false);
                    }
                    else
                    {
                        retVal = admCache.GetChildrenForMacroRegion(parent);
                    }
                    break;
                case ADMLevel.Region:
                    if (childLevel != null)
                    {
                        if (childLevel == ADMLevel.Country || childLevel == ADMLevel.MacroRegion || childLevel == ADMLevel.Region)
                        {
                            return new List<ADM>();
                        }
                        retVal = admCache.GetChildrenForRegion(parent, (ADMLevel)childLevel, false);
                    }
                    else
                    {
                        retVal = admCache.GetChildrenForRegion(parent);
                    }
                    break;
                case ADMLevel.SubRegion:
                    if (childLevel != null)
                    { 
                        // The same pattern repeats at each level. The rejected set grows by one
                        // level per step down, always ending with the parent's own level.
                        if (childLevel == ADMLevel.Country || childLevel == ADMLevel.MacroRegion || childLevel == ADMLevel.Region
                            || childLevel == ADMLevel.SubRegion)
                        {
                            return new List<ADM>();
                        }
                        retVal = admCache.GetChildrenForSubRegion(parent, (ADMLevel)childLevel, false);

                    }
                    else
                    {
                        retVal = admCache.GetChildrenForSubRegion(parent);
                    }
                    break;
                case ADMLevel.District:
                    if (childLevel != null)
                    {
                        if (childLevel == ADMLevel.Country || childLevel == ADMLevel.MacroRegion ||
                            childLevel == ADMLevel.Region || childLevel == ADMLevel.SubRegion || childLevel == ADMLevel.District)
                        {
                            return new List<ADM>();
                        }
                        retVal = admCache.GetChildrenForDistrict(parent, (ADMLevel)childLevel, false);
                    }
                    else
                    {
                        retVal = admCache.GetChildrenForDistrict(parent);
                    }
                    break;
                case ADMLevel.Municipality:
                    if (childLevel != null)
                    {
                        if (childLevel == ADMLevel.Country || childLevel == ADMLevel.MacroRegion 
                            || childLevel == ADMLevel.Region || childLevel == ADMLevel.SubRegion || childLevel == ADMLevel.District ||
                            childLevel == ADMLevel.Municipality)
                        {
                            return new List<ADM>();
                        }
                        retVal = admCache.GetChildrenForMunicipality(parent, (ADMLevel)childLevel, false);
                    }
                    else
                    {
                        retVal = admCache.GetChildrenForMunicipality(parent);
                    }
                    break;
                case ADMLevel.SubMunicipality:
                    if (childLevel != null)
                    {
                        if (childLevel == ADMLevel.Country || childLevel == ADMLevel.MacroRegion 
                            || childLevel == ADMLevel.Region || childLevel == ADMLevel.SubRegion || childLevel == ADMLevel.District ||
                            childLevel == ADMLevel.Municipality || childLevel == ADMLevel.SubMunicipality)
                        {
                            return new List<ADM>();
                        }
                        retVal = admCache.GetChildrenForSubMunicipality(parent, (ADMLevel)childLevel, false);
                    }
                    else
                    {
                        retVal = admCache.GetChildrenForSubMunicipality(parent);
                    }
                    break;
                // City is the first level where lookUpCache picks a different cache method, both
                // with and without a childLevel.
                case ADMLevel.City:
                    if (childLevel != null)
                    {
                        if (childLevel == ADMLevel.Country || childLevel == ADMLevel.MacroRegion ||
                            childLevel == ADMLevel.Region || childLevel == ADMLevel.SubRegion || childLevel == ADMLevel.District ||
                            childLevel == ADMLevel.Municipality ||
                            childLevel == ADMLevel.SubMunicipality ||
                            childLevel == ADMLevel.City)
                        {
                            return new List<ADM>();
                        }
                        // GetAllChildren reaches the GetAll cache variant here and GetChildren
                        // reaches the plain one. Both get the same childLevel and false argument.
                        if (lookUpCache)
                        {
                           retVal = admCache.GetAllChildrenForCity(parent, (ADMLevel)childLevel, false);
                        }
                        else
                        {
                            retVal = admCache.GetChildrenForCity(parent, (ADMLevel)childLevel, false);    
                        }
                        
                    }
                    else if (lookUpCache)
                    {
                        // With no childLevel, GetAllChildren on a City uses the cache's look-up
                        // variant instead of GetChildrenForCity.
                        retVal = admCache.GetLookUpChildrenForCity(parent);
                    }
                    else
                    {
                        retVal = admCache.GetChildrenForCity(parent);
                    }
                    break;
                // A SubCity parent checks childLevel only to reject levels at or above SubCity. An
                // allowed childLevel, which by the order above can only be Street, is not passed
                // on, so it returns the same list as a null childLevel.
                case ADMLevel.SubCity:
                    if (childLevel != null)
                    {
                        if (childLevel == ADMLevel.Country || childLevel == ADMLevel.MacroRegion ||
                            childLevel == ADMLevel.Region || childLevel == ADMLevel.SubRegion || childLevel == ADMLevel.District ||
                            childLevel == ADMLevel.Municipality || childLevel == ADMLevel.SubMunicipality || childLevel == ADMLevel.City ||
                            childLevel == ADMLevel.SubCity)
                        {
                            return new List<ADM>();
                        }
                    }

                    // Only lookUpCache picks the cache method here, because no childLevel reaches
                    // either call.
                    if (lookUpCache)
                    {
                        retVal = admCache.GetAllChildrenForSubCity(parent);
                    }
                    else
                    {
                        retVal = admCache.GetChildrenForSubCity(parent);
                    }

                    break;
                // Street is the lowest level, so it has no children and skips the cache entirely.
                case ADMLevel.Street:
                    return new List<ADM>();
                
            }

            // The cache may return null, and a level with no case above leaves retVal null. Both
            // end as an empty list here.
            if (retVal == null) retVal = new List<ADM>();
            
            return retVal;
        }
    }
}
