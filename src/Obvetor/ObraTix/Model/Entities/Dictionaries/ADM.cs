/*
 * A persistent administrative-division entry whose fields hold the TERYT, NUTS and LAU codes of
 * one unit and the link to its direct parent. Every tracked setter calls SetChanged with the old
 * and new value before storing, which is how the base class learns of edits; HasChildren,
 * LocalCoordinates and the UseLookup flags bypass this. Names, coordinates and the parent chain
 * are not held here: ToString and LocalCoordinates go to the DAO, which must be an
 * IADMDictionaryDAO, and the hierarchy methods ask the ADM, OU and KOG dictionary frameworks on
 * each call. InternalClone copies every field so a clone names and navigates like its source.
 */
using System;
using System.Collections.Generic;
using Obvetor.ObraTix.DAO.Facade.Dictionaries;
using Obvetor.ObraTix.Model.Entities.KOG;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.Model.Entities.Dictionaries
{
    /// <summary>
    /// Value of the administrative-division dictionary (ADM, from TERYT): a country, region,
    /// district, municipality, city, city part or street. The hierarchy is kept by the ADM
    /// dictionary framework (DataFramework.AdmDictionaryFramework); the name shown depends on the
    /// UseLookup* flags (see IADMDictionaryDAO.GetName).
    /// </summary>
    public class ADM : Abstract.StandardPersistentEntity
    {
        private ADMLevel admLevel;
        private long? admTypeNameId;
        private long? admSubTypeNameId;
        private DateTime? terytValidated;
        private string name;
        private string name2;
        private string countryCode;
        private string eurostatCode;
        private string macroRegion;
        private string region;
        private string subregion;
        private string district;
        private string municipality;
        private string cityCode;
        private string subcityCode;
        private string streetCode;
        private string streetPrefix;
        private string streetCityPart;
        private string cityPartName;
        private string duplicateCityKind;
        private string fullStreetName;
        /// <summary>
        /// Id of the row directly above; when null, GetParent returns null without reading
        /// anything.
        /// </summary>
        private long? directParentId;
        /// <summary>
        /// Validity range of the entry; nothing in this class checks or compares the two dates.
        /// </summary>
        private DateTime? dateFrom;
        private DateTime? dateTo;
        /// <summary>
        /// Stored as given; no lookup of the entry it points to is done here.
        /// </summary>
        private long? newADMId;
        private bool hasChildren;
        private TerytStatus terytStatus;
        /// <summary>
        /// Cache for LocalCoordinates: null means not read yet, so a null from the DAO makes each
        /// later access ask again.
        /// </summary>
        private ADMLocalCoordinates localCoordinates;

        public ADMLevel AdmLevel
        {
            get { return admLevel; }
            // SetChanged must see the value being replaced, which the next statement overwrites;
            // the same order holds in every tracked setter.
            set { SetChanged(admLevel, value); admLevel = value; }
        }

        public long? AdmTypeNameId
        {
            get { return admTypeNameId; }
            set { SetChanged(admTypeNameId, value); admTypeNameId = value; }
        }

        public ADMTypeDictionaryValue AdmTypeName
        {
            // Resolved through the generic dictionary framework on every read, not cached; null
            // while no type id is set.
            get { return admTypeNameId.HasValue ? DataFramework.GenericDictionaryFramework.GetValueById<ADMTypeDictionaryValue>(admTypeNameId.Value) : null; }
        }

        public long? AdmSubTypeNameId
        {
            get { return admSubTypeNameId; }
            set { SetChanged(admSubTypeNameId, value); admSubTypeNameId = value; }
        }

        public ADMSubtypeDictionaryValue AdmSubTypeName
        {
            // Resolved the same way as AdmTypeName, from the subtype id.
            get { return admSubTypeNameId.HasValue ? DataFramework.GenericDictionaryFramework.GetValueById<ADMSubtypeDictionaryValue>(admSubTypeNameId.Value) : null; }
        }

        public DateTime? TerytValidated
        {
            get { return terytValidated; }
            set { SetChanged(terytValidated, value); terytValidated = value; }
        }

        public string Name
        {
            get { return name; }
            set { SetChanged(name, value); name = value; }
        }

        public string Name2
        {
            get { return name2; }
            set { SetChanged(name2, value); name2 = value; }
        }

        public string CountryCode
        {
            get { return countryCode; }
            set { SetChanged(countryCode, value); countryCode = value; }
        }

        public string EurostatCode
        {
            get { return eurostatCode; }
            set { SetChanged(eurostatCode, value); eurostatCode = value; }
        }

        /// <summary>NUTS1 code.</summary>
        public string MacroRegion
        {
            get { return macroRegion; }
            set { SetChanged(macroRegion, value); macroRegion = value; }
        }

        /// <summary>NUTS2 code.</summary>
        public string Region
        {
            get { return region; }
            set { SetChanged(region, value); region = value; }
        }

        /// <summary>NUTS3 code.</summary>
        public string Subregion
        {
            get { return subregion; }
            set { SetChanged(subregion, value); subregion = value; }
        }

        /// <summary>LAU1 code.</summary>
        public string District
        {
            get { return district; }
            set { SetChanged(district, value); district = value; }
        }

        /// <summary>LAU2 code.</summary>
        public string Municipality
        {
            get { return municipality; }
            set { SetChanged(municipality, value); municipality = value; }
        }

        public string CityCode
        {
            get { return cityCode; }
            set { SetChanged(cityCode, value); cityCode = value; }
        }

        public string SubcityCode
        {
            get { return subcityCode; }
            set { SetChanged(subcityCode, value); subcityCode = value; }
        }

        public string StreetCode
        {
            get { return streetCode; }
            set { SetChanged(streetCode, value); streetCode = value; }
        }

        public string StreetPrefix
        {
            get { return streetPrefix; }
            set { SetChanged(streetPrefix, value); streetPrefix = value; }
        }

        public string StreetCityPart
        {
            get { return streetCityPart; }
            set { SetChanged(streetCityPart, value); streetCityPart = value; }
        }

        public string CityPartName
        {
            get { return cityPartName; }
            set { SetChanged(cityPartName, value); cityPartName = value; }
        }

        public string DuplicateCityKind
        {
            get { return duplicateCityKind; }
            set { SetChanged(duplicateCityKind, value); duplicateCityKind = value; }
        }

        public string FullStreetName
        {
            get { return fullStreetName; }
            set { SetChanged(fullStreetName, value); fullStreetName = value; }
        }

        /// <summary>
        /// Street name with its prefix ("ul. Name"), or the bare name when there is no prefix.
        /// </summary>
        public string ShortStreetName
        {
            // Example: prefix " ul. " and name "Długa" give "ul. Długa"; a null or empty prefix
            // returns the name untouched; a prefix of spaces only trims to "Długa"; a prefix with
            // a null name gives just "ul.".
            get { return string.IsNullOrEmpty(streetPrefix) ? name : (streetPrefix.Trim() + " " + name).Trim(); }
        }

        public long? DirectParentId
        {
            get { return directParentId; }
            set { SetChanged(directParentId, value); directParentId = value; }
        }

        public DateTime? DateFrom
        {
            get { return dateFrom; }
            set { SetChanged(dateFrom, value); dateFrom = value; }
        }

        public DateTime? DateTo
        {
            get { return dateTo; }
            set { SetChanged(dateTo, value); dateTo = value; }
        }

        public long? NewADMId
        {
            get { return newADMId; }
            set { SetChanged(newADMId, value); newADMId = value; }
        }

        public bool HasChildren
        {
            get { return hasChildren; }
            // No SetChanged here, unlike the tracked setters, so setting it does not mark the
            // entity changed.
            set { hasChildren = value; }
        }

        public TerytStatus TerytStatus
        {
            get { return terytStatus; }
            set { SetChanged(terytStatus, value); terytStatus = value; }
        }

        /// <summary>
        /// Local coordinates of the element, read from the DAO on first access.
        /// </summary>
        public ADMLocalCoordinates LocalCoordinates
        {
            get
            {
                // The cast requires the DAO to be an IADMDictionaryDAO; any other DAO type throws
                // InvalidCastException here.
                if (localCoordinates == null)
                    localCoordinates = ((IADMDictionaryDAO)DAO).GetLocalCoordinates(this);
                return localCoordinates;
            }
            // Assigning bypasses change tracking; assigning null makes the next read go to the DAO
            // again.
            set { localCoordinates = value; }
        }

        /// <summary>Name for lookups: street with its city part, city part name, ...</summary>
        public bool UseLookupName { get; set; }

        /// <summary>
        /// These lookup flags, like UseLookupName, are plain properties outside change tracking;
        /// InternalClone copies all four.
        /// </summary>
        public bool UseLookupNameForSubcity { get; set; }

        public bool UseLookupShortName { get; set; }

        public bool UseLookupShortNameWithCityPart { get; set; }

        #region Hierarchy

        /// <summary>
        /// Finding an ancestor at a given level is left to the ADM dictionary framework; the
        /// wrappers below each pass one fixed level.
        /// </summary>
        public ADM GetParent(ADMLevel level)
        {
            return DataFramework.AdmDictionaryFramework.GetParent(this, level);
        }

        public ADM GetCountry() { return GetParent(ADMLevel.Country); }

        public ADM GetMacroRegion() { return GetParent(ADMLevel.MacroRegion); }

        public ADM GetSubRegion() { return GetParent(ADMLevel.SubRegion); }

        public ADM GetRegion() { return GetParent(ADMLevel.Region); }

        public ADM GetDistrict() { return GetParent(ADMLevel.District); }

        public ADM GetMunicipality() { return GetParent(ADMLevel.Municipality); }

        public ADM GetSubMunicipality() { return GetParent(ADMLevel.SubMunicipality); }

        public ADM GetCity() { return GetParent(ADMLevel.City); }

        public ADM GetSubCity() { return GetParent(ADMLevel.SubCity); }

        /// <summary>
        /// The direct parent (PARENT_ID), read through the DAO; null at the top.
        /// </summary>
        public ADM GetParent()
        {
            if (!directParentId.HasValue)
                return null;
            // A stub carrying only the parent's Id is filled by Read; each call reads anew, and a
            // failed read yields null instead of the half-empty stub.
            ADM parent = new ADM { Id = directParentId.Value };
            return parent.Read() ? parent : null;
        }

        /// <summary>
        /// All municipalities under this element.
        /// </summary>
        public List<ADM> GetMunicipalities()
        {
            // Both child lists come from the framework on each call, with only the level
            // differing.
            return DataFramework.AdmDictionaryFramework.GetAllChildren(this, ADMLevel.Municipality);
        }

        /// <summary>
        /// All sub-cities under this element.
        /// </summary>
        public List<ADM> GetSubCities()
        {
            return DataFramework.AdmDictionaryFramework.GetAllChildren(this, ADMLevel.SubCity);
        }

        /// <summary>
        /// Living organisation units placed in this element.
        /// </summary>
        public List<OrganizationUnit> OrganizationUnits
        {
            // Not cached: each access queries the OU framework again, as do AllOrganizationUnits
            // and KOGList.
            get { return DataFramework.OUDictionaryFramework.GetOUsByADM(this); }
        }

        /// <summary>
        /// All organisation units placed in this element, historical ones included.
        /// </summary>
        public List<OrganizationUnit> AllOrganizationUnits
        {
            get { return DataFramework.OUDictionaryFramework.GetAllOUsByADM(this); }
        }

        /// <summary>
        /// Located objects (KOG) of this element.
        /// </summary>
        public List<KOGElement> KOGList
        {
            // Looked up by Id alone, unlike the two OU lists, which pass the whole element.
            get { return DataFramework.KOGDictionaryFramework.GetKOGElementsByADMId(Id); }
        }

        /// <summary>
        /// "region / district / municipality" above this element (without the element itself).
        /// </summary>
        public string GetLocationPath()
        {
            List<string> parts = new List<string>();
            ADM part;
            // Each level is skipped when it is the element's own, so the element never appears in
            // its own path, and a missing ancestor is left out rather than giving an empty
            // segment. The prefix comes from each part's own level: for a city whose region,
            // district and municipality are named R, D and M at those levels, the result is "R /
            // pow. D / gm. M", the region written without a prefix.
            if (admLevel != ADMLevel.Region && (part = GetRegion()) != null)
                parts.Add(part.ToString());
            if (admLevel != ADMLevel.District && (part = GetDistrict()) != null)
                parts.Add(part.ToStringWithPrefix());
            if (admLevel != ADMLevel.Municipality && (part = GetMunicipality()) != null)
                parts.Add(part.ToStringWithPrefix());
            // With no ancestors found the result is an empty string.
            return string.Join(" / ", parts.ToArray());
        }

        #endregion

        /// <summary>
        /// The name with the short prefix of its level ("woj.", "pow.", "gm.").
        /// </summary>
        public string ToStringWithPrefix()
        {
            // Only the region, district and municipality levels get a prefix; every other level,
            // city and street included, returns the plain ToString.
            switch (admLevel)
            {
                case ADMLevel.Region:
                    return "woj. " + ToString();
                case ADMLevel.District:
                    return "pow. " + ToString();
                case ADMLevel.Municipality:
                    return "gm. " + ToString();
                default:
                    return ToString();
            }
        }

        /// <summary>
        /// Text shown for the element in lookups and change lists (same as ToString).
        /// </summary>
        public string DisplayMemberText
        {
            // Gives data-bound lists the DAO-built name as a property they can name as display
            // member.
            get { return ToString(); }
        }

        public override string ToString()
        {
            // The shown name is built by the DAO on each call, so changing a UseLookup flag
            // changes the text; the same cast rule as in LocalCoordinates applies.
            return ((IADMDictionaryDAO)DAO).GetName(this);
        }

        public override string GetDBTableName()
        {
            // Database table name reported to the base entity.
            return "SWD_GEO_ADM";
        }

        protected override object InternalClone(bool readOnly)
        {
            // CloneEntity copies the base state with the readOnly flag first; the fields below are
            // then assigned directly, which skips SetChanged, so filling the clone records no
            // edits.
            ADM ent = new ADM();
            CloneEntity(ent, readOnly);
            ent.admLevel = admLevel;
            ent.admTypeNameId = admTypeNameId;
            ent.admSubTypeNameId = admSubTypeNameId;
            ent.terytValidated = terytValidated;
            ent.name = name;
            ent.name2 = name2;
            ent.countryCode = countryCode;
            ent.eurostatCode = eurostatCode;
            ent.macroRegion = macroRegion;
            ent.region = region;
            ent.subregion = subregion;
            ent.district = district;
            ent.municipality = municipality;
            ent.cityCode = cityCode;
            ent.subcityCode = subcityCode;
            ent.streetCode = streetCode;
            ent.streetPrefix = streetPrefix;
            ent.streetCityPart = streetCityPart;
            ent.cityPartName = cityPartName;
            ent.duplicateCityKind = duplicateCityKind;
            ent.fullStreetName = fullStreetName;
            ent.directParentId = directParentId;
            ent.dateFrom = dateFrom;
            ent.dateTo = dateTo;
            ent.newADMId = newADMId;
            ent.hasChildren = hasChildren;
            ent.terytStatus = terytStatus;
            // Carrying the cached coordinates over spares the clone a DAO read on first access.
            ent.localCoordinates = localCoordinates;
            // The lookup flags are copied so the clone's ToString picks the same name form.
            ent.UseLookupName = UseLookupName;
            ent.UseLookupNameForSubcity = UseLookupNameForSubcity;
            ent.UseLookupShortName = UseLookupShortName;
            ent.UseLookupShortNameWithCityPart = UseLookupShortNameWithCityPart;
            return ent;
        }
    }
}
