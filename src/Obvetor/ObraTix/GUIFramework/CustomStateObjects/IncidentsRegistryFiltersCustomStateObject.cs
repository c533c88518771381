/*
 * Keeps the incident registry's saved search filters as one state object tagged
 * INCIDENTS_REGISTRY_FILTERS. Each IncidentRegistryFilter holds settings for the registry's filter
 * blocks (OU tree, incident types, subtypes, flags, dates), free-text criteria, status flags and a
 * per-column grid layout. CreateDefaultFilters rebuilds the list from the eight
 * IncidentsStandardFilter presets. Each preset's name comes from its enum value's ToDescription,
 * and that name is what GetFilterByName matches. A preset is filled in two steps: the
 * parameterless SetFilterDefaultValues replaces every block with fresh defaults, then the typed
 * overload adds that preset's incident types and status flags.
 */
using Obvetor.ObraTix.Extensions;
using Obvetor.ObraTix.GUIFramework.FilterBlocks;
using static Obvetor.ObraTix.GUIFramework.FilterBlocks.CheckedListFilterBlock;
using static Obvetor.ObraTix.GUIFramework.FilterBlocks.DateFilterBlock;
using static Obvetor.ObraTix.GUIFramework.FilterBlocks.OUTreeListFilterBlock;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Incidents;
using DevExpress.XtraGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;

namespace Obvetor.ObraTix.GUIFramework.CustomStateObjects
{
    /// <summary>
    /// The filter list is this object's only state, and items stay in insertion order, so after
    /// CreateDefaultFilters the presets appear in enum order.
    /// </summary>
    public class IncidentsRegistryFiltersCustomStateObject : ICustomStateObject
    {
        private List<IncidentRegistryFilter> filters;

        public IncidentsRegistryFiltersCustomStateObject()
        {
            // Starts empty, so a new object has no filters until CreateDefaultFilters runs or the
            // Filters setter supplies a list.
            this.filters = new List<IncidentRegistryFilter>();
        }

        /// <summary>
        /// The setter swaps the whole list reference, and GetFilterByName and CreateDefaultFilters
        /// then work on the new list. With a null list, both of them throw.
        /// </summary>
        public List<IncidentRegistryFilter> Filters
        {
            get { return filters; }
            set { filters = value; }
        }

        /// <summary>
        /// Both sides are upper-cased with the current culture, which makes the match
        /// case-insensitive. Only the argument is trimmed, so a stored name with surrounding spaces
        /// never matches. Example: " pożary " becomes "POŻARY" and finds the Fires preset. With
        /// duplicate names the first in list order wins, and with no match the result is null. A
        /// null argument, or a stored filter whose Name is null, throws.
        /// </summary>
        public IncidentRegistryFilter GetFilterByName(string name)
        {
            name = name.Trim();
            return this.filters.FirstOrDefault(f => f.Name.ToUpper().Equals(name.ToUpper()));
        }

        public void CreateDefaultFilters()
        {
            // Clear drops every existing filter, non-standard ones included, so calling this more
            // than once still leaves exactly eight entries.
            this.filters.Clear();

            // Every preset follows the same pattern: ToDescription of the enum value gives the
            // name, standardFilter is true, and SetFilterDefaultValues with the same value fills
            // in the criteria. The name and the preset type must stay paired because nothing else
            // links them.
            IncidentRegistryFilter inActionincF = new IncidentRegistryFilter(IncidentsStandardFilter.InAction.ToDescription(), true);
            inActionincF.SetFilterDefaultValues(IncidentsStandardFilter.InAction);
            this.filters.Add(inActionincF);

            IncidentRegistryFilter rescueF = new IncidentRegistryFilter(IncidentsStandardFilter.Rescue.ToDescription(), true);
            rescueF.SetFilterDefaultValues(IncidentsStandardFilter.Rescue);
            this.filters.Add(rescueF);

            IncidentRegistryFilter firesF = new IncidentRegistryFilter(IncidentsStandardFilter.Fires.ToDescription(), true);
            firesF.SetFilterDefaultValues(IncidentsStandardFilter.Fires);
            this.filters.Add(firesF);

            IncidentRegistryFilter mzF = new IncidentRegistryFilter(IncidentsStandardFilter.LocalThreats.ToDescription(), true);
            mzF.SetFilterDefaultValues(IncidentsStandardFilter.LocalThreats);
            this.filters.Add(mzF);

            IncidentRegistryFilter excercisesF = new IncidentRegistryFilter(IncidentsStandardFilter.Excercises.ToDescription(), true);
            excercisesF.SetFilterDefaultValues(IncidentsStandardFilter.Excercises);
            this.filters.Add(excercisesF);

            IncidentRegistryFilter supplyF = new IncidentRegistryFilter(IncidentsStandardFilter.Supply.ToDescription(), true);
            supplyF.SetFilterDefaultValues(IncidentsStandardFilter.Supply);
            this.filters.Add(supplyF);

            IncidentRegistryFilter noEWIDF = new IncidentRegistryFilter(IncidentsStandardFilter.WithoutEwid.ToDescription(), true);
            noEWIDF.SetFilterDefaultValues(IncidentsStandardFilter.WithoutEwid);
            this.filters.Add(noEWIDF);

            IncidentRegistryFilter rescueF5 = new IncidentRegistryFilter(IncidentsStandardFilter.RescueWith5Dispatches.ToDescription(), true);
            rescueF5.SetFilterDefaultValues(IncidentsStandardFilter.RescueWith5Dispatches);
            this.filters.Add(rescueF5);
        }

        #region ICustomStateObject Members

        /// <summary>
        /// Returns the constant that tags this object as the incident registry filter state.
        /// </summary>
        public CustomStateObjectType GetCustomStateObjectType()
        {
            return CustomStateObjectType.INCIDENTS_REGISTRY_FILTERS;
        }

        #endregion



        /// <summary>
        /// Preset kinds used by CreateDefaultFilters and SetFilterDefaultValues, with explicit
        /// numbers 0 to 7. CreateDefaultFilters names each preset with ToDescription of its value.
        /// </summary>
        public enum IncidentsStandardFilter
        {
            [EnumDescription("Zdarzenia prowadzone")]
            InAction = 0,

            [EnumDescription("Zdarzenia ratownicze")]
            Rescue = 1,

            [EnumDescription("Pożary")]
            Fires = 2,

            [EnumDescription("MZ")]
            LocalThreats = 3,

            [EnumDescription("Ćwiczenia")]
            Excercises = 4,

            [EnumDescription("WG")]
            Supply = 5,

            [EnumDescription("Bez meldunku")]
            WithoutEwid = 6,

            [EnumDescription("Ratownicze powyżej 4 zastępów")]
            RescueWith5Dispatches = 7
        }

        /// <summary>
        /// One named filter, either a standard preset or a user filter. It holds the registry
        /// grid's column layout and all search criteria. Block settings are null after Init and get
        /// created either lazily by their getters or eagerly by SetFilterDefaultValues.
        /// </summary>
        public class IncidentRegistryFilter
        {
            private string name;    //nazwa filtra
            private bool activeFilter;  //określa czy jest aktywny ma być wykorzystywany podczas wyszukania (wyszukane są maksymalnie 2 filtry:
                                        //1 filt. standardowy, 1 filt. dowolny(wywoływany kliknięciem przycisku "Otwórz zdarzenie")

            private bool standardFilter;    //true - filtr ustawiany domyślnie, użytkownik nie może go usunąć - readonly

            private SerializableDictionary<string, string> colSettings;     //column's settings in grid - sorting, visible index, col width

            private OUTreeListFilterBlockSettings filterOUs;    //ou filter block 

            private CheckedListFilterBlockSettings filterIncidentsTypesSettings;    //incidents types filter block


            private CheckedListFilterBlockSettings filterIncidentsSubTypesSettings;     //incidents subtypes filter block


            private CheckedListFilterBlockSettings filterFlagsSettings; //flags filter block

            private DateFilterBlockSettings dateFilterBlockSettings; //date filter block

            private bool checkEwid; //if user wants filter by EWID or not

            private bool withoutEwid; //if user wants filter incidents which hasn't got ewIDs at all

            private bool outline;   //czy ma wyszukać salę działań

            private int usedSis; //filtr: łączna liczba (suma) użytych zastępów

            private string phone;   //filtr: telefon

            private string caller;  //filtr: zgłaszający

            private string locality;    //filtr: miejscowość

            private string street;      //filtr: ulica

            private string objectName;  //filtr: (srodowisko), obiekt

            private string sisName;     //filtr: zastęp/podmiot ratowniczy

            private string description; //filtr: treść      

            private bool incidentInAction;  //określa czy zdarzenie ma znaleźć
                                            //zdarzenia prowadzone

            private bool incidentFinished;  //określa czy zdarzenie ma znaleźć
                                            //zdarzenia zakończone

            private bool incidentLocalized; //określa czy zdarzenie ma znaleźć
                                            //zdarzenia zlokalizowane


            public IncidentRegistryFilter()
            {
                // Init runs after name and standardFilter are set and touches neither, so the two
                // constructors differ only in those two values.
                this.name = string.Empty;
                this.standardFilter = false;
                this.Init();
            }

            public IncidentRegistryFilter(string name, bool standardFilter)
            {
                this.name = name;
                this.standardFilter = standardFilter;
                this.Init();
            }

            /// <summary>
            /// Assigning the dictionary directly skips the reset. With null, both column getters
            /// return -1, and the next SetFilterDefaultValues creates a new dictionary.
            /// </summary>
            public SerializableDictionary<string, string> ColSettings
            {
                get { return colSettings; }
                set { colSettings = value; }
            }

            public string Name
            {
                get { return name; }
                set { name = value; }
            }

            public bool StandardFilter
            {
                get { return standardFilter; }
                set { standardFilter = value; }
            }

            public bool ActiveFilter
            {
                get { return activeFilter; }
                set { activeFilter = value; }
            }

            #region FiltersSettings
            /// <summary>
            /// While the field is null, the getter creates, stores and returns an empty settings
            /// object, so readers never get null. Assigning null makes the next read create a fresh
            /// one. The types, subtypes, flags and date getters below follow the same rule.
            /// </summary>
            public OUTreeListFilterBlockSettings FilterOUSettings
            {
                get
                {
                    if (this.filterOUs == null)
                    {
                        this.filterOUs = new OUTreeListFilterBlockSettings();
                    }

                    return this.filterOUs;
                }
                set { this.filterOUs = value; }
            }

            public CheckedListFilterBlockSettings FilterIncidentsTypesSettings
            {
                get
                {
                    if (this.filterIncidentsTypesSettings == null)
                    {
                        this.filterIncidentsTypesSettings = new CheckedListFilterBlockSettings();
                    }

                    return this.filterIncidentsTypesSettings;
                }
                set { this.filterIncidentsTypesSettings = value; }
            }

            public CheckedListFilterBlockSettings FilterIncidentsSubTypesSettings
            {
                get
                {
                    if (this.filterIncidentsSubTypesSettings == null)
                    {
                        this.filterIncidentsSubTypesSettings = new CheckedListFilterBlockSettings();
                    }

                    return this.filterIncidentsSubTypesSettings;
                }
                set { this.filterIncidentsSubTypesSettings = value; }
            }

            public CheckedListFilterBlockSettings FilterFlagsSettings
            {
                get
                {
                    if (this.filterFlagsSettings == null)
                    {
                        this.filterFlagsSettings = new CheckedListFilterBlockSettings();
                    }

                    return this.filterFlagsSettings;
                }
                set { this.filterFlagsSettings = value; }
            }

            public DateFilterBlockSettings DateFilterBlockSettings
            {
                get
                {
                    if (this.dateFilterBlockSettings == null)
                    {
                        this.dateFilterBlockSettings = new DateFilterBlockSettings();
                    }

                    return this.dateFilterBlockSettings;
                }
                set { this.dateFilterBlockSettings = value; }
            }

            /// <summary>
            /// Init starts WithoutEwid as true and CheckEwid as false; the WithoutEwid preset sets
            /// both to true.
            /// </summary>
            public bool CheckEwid
            {
                get { return checkEwid; }
                set { checkEwid = value; }
            }

            public bool WithoutEwid
            {
                get { return withoutEwid; }
                set { withoutEwid = value; }
            }


            public bool Outline
            {
                get { return outline; }
                set { outline = value; }
            }


            /// <summary>
            ///     filtr: łączna liczba (suma) użytych zastępów
            /// </summary>
            public int UsedSis
            {
                get { return usedSis; }
                set { usedSis = value; }
            }

            /// <summary>
            ///     filtr: telefon
            /// </summary>
            public string Phone
            {
                get { return phone; }
                set { phone = value; }
            }

            /// <summary>
            ///     filtr: zgłaszający
            /// </summary>
            public string Caller
            {
                get { return caller; }
                set { caller = value; }
            }

            /// <summary>
            ///     filtr: miejscowość
            /// </summary>
            public string Locality
            {
                get { return locality; }
                set { locality = value; }
            }

            /// <summary>
            ///     filtr: ulica
            /// </summary>
            public string Street
            {
                get { return street; }
                set { street = value; }
            }

            /// <summary>
            ///     filtr: (srodowisko) obiekt
            /// </summary>
            public string ObjectName
            {
                get { return objectName; }
                set { objectName = value; }
            }

            /// <summary>
            ///     filtr: zastęp/podmiot ratowniczy
            /// </summary>
            public string SISName
            {
                get { return sisName; }
                set { sisName = value; }
            }

            /// <summary>
            ///     filtr: treść
            /// </summary>
            public string Description
            {
                get { return description; }
                set { description = value; }
            }

            /// <summary>
            ///     filtr: zdarzenie ma znaleźć zdarzenia prowadzone
            /// </summary>
            public bool IncidentInAction
            {
                get { return incidentInAction; }
                set { incidentInAction = value; }
            }

            /// <summary>
            ///     filtr: zdarzenie ma znaleźć zdarzenia zakończone
            /// </summary>
            public bool IncidentFinished
            {
                get { return incidentFinished; }
                set { incidentFinished = value; }
            }

            /// <summary>
            ///     filtr: zdarzenie ma znaleźć zdarzenia zlokalizowane
            /// </summary>
            public bool IncidentLocalized
            {
                get { return incidentLocalized; }
                set { incidentLocalized = value; }
            }
            #endregion

            /// <summary>
            /// The parameterless reset must run first. It replaces filterIncidentsTypesSettings
            /// with a new empty block, and the cases below add to that field directly, which would
            /// still be null after Init without the reset. Only colSettings and the filter blocks
            /// are reset, so status flags, usedSis and the EWID flags keep their earlier values
            /// unless a case sets them; on a fresh filter these are Init's values.
            /// </summary>
            public void SetFilterDefaultValues(IncidentsStandardFilter filterType)
            {
                this.SetFilterDefaultValues();
                switch (filterType)
                {
                    // InAction is the only preset that clears incidentFinished; every other named
                    // case sets both incidentInAction and incidentFinished to true.
                    case IncidentsStandardFilter.InAction:
                        this.incidentFinished = false;
                        this.incidentInAction = true;
                        break;
                    // Example: Rescue adds IncidentType.Fire and IncidentType.LocalThreat, cast to
                    // long, to the types block; Fires and LocalThreats below each add just one of
                    // those two.
                    case IncidentsStandardFilter.Rescue:
                        this.incidentInAction = true;
                        this.incidentFinished = true;
                        //filtr zdarzenia ratownicze - pożary - mz
                        this.filterIncidentsTypesSettings.SelectedValues.Add((long)IncidentType.Fire);
                        this.filterIncidentsTypesSettings.SelectedValues.Add((long)IncidentType.LocalThreat);
                        break;
                    case IncidentsStandardFilter.Fires:
                        this.incidentInAction = true;
                        this.incidentFinished = true;
                        //filtr pożarów
                        this.filterIncidentsTypesSettings.SelectedValues.Add((long)IncidentType.Fire);
                        break;
                    case IncidentsStandardFilter.LocalThreats:
                        this.incidentInAction = true;
                        this.incidentFinished = true;
                        //filtr MZ
                        this.filterIncidentsTypesSettings.SelectedValues.Add((long)IncidentType.LocalThreat);
                        break;
                    case IncidentsStandardFilter.Excercises:
                        this.incidentInAction = true;
                        this.incidentFinished = true;
                        //filtr ćwiczeń
                        this.filterIncidentsTypesSettings.SelectedValues.Add((long)IncidentType.Excersices);
                        break;
                    case IncidentsStandardFilter.Supply:
                        this.incidentInAction = true;
                        this.incidentFinished = true;
                        //filtr wg
                        this.filterIncidentsTypesSettings.SelectedValues.Add((long)IncidentType.Supply);
                        break;
                    // Adds no incident type, so the types block stays empty from the reset; this
                    // case only turns on withoutEwid and checkEwid together.
                    case IncidentsStandardFilter.WithoutEwid:
                        this.incidentInAction = true;
                        this.incidentFinished = true;
                        this.withoutEwid = true;
                        this.checkEwid = true;
                        break;
                    // Uses the same two incident types as Rescue plus usedSis = 5, and it is the
                    // only preset that assigns usedSis.
                    case IncidentsStandardFilter.RescueWith5Dispatches:
                        this.incidentInAction = true;
                        this.incidentFinished = true;
                        //filtr zdarzenia ratownicze - pożary - mz
                        this.filterIncidentsTypesSettings.SelectedValues.Add((long)IncidentType.Fire);
                        this.filterIncidentsTypesSettings.SelectedValues.Add((long)IncidentType.LocalThreat);
                        this.usedSis = 5;
                        break;
                    // An undefined value gets only the parameterless reset, with no types added
                    // and no flags changed.
                    default:
                        break;
                }                
            }

            /// <summary>
            /// Anything that formats the filter with ToString shows its name.
            /// </summary>
            public override string ToString()
            {
                return this.name;
            }

            /// <summary>
            /// Resets the column layout and replaces every filter block with new settings. An
            /// existing colSettings is cleared in place, so the same dictionary instance is kept.
            /// </summary>
            public void SetFilterDefaultValues()
            {
                if (colSettings == null)
                {
                    colSettings = new SerializableDictionary<string, string>();
                }
                else
                {
                    colSettings.Clear();
                }
             
                // A new date block replaces the previous one, so no earlier date choice survives;
                // the existing comment gives the meaning of date type 1.
                this.dateFilterBlockSettings = new DateFilterBlockSettings();
                this.dateFilterBlockSettings.RadioSelectedIndex = 0;
                this.dateFilterBlockSettings.ComboDateTypeSelected = 1; //default value is "data zgłoszenia" (1)
                this.dateFilterBlockSettings.ComboDateRangeSelected = 1;
                this.dateFilterBlockSettings.SpinEditCount = 3;

                this.filterIncidentsTypesSettings = new CheckedListFilterBlockSettings();
                this.filterIncidentsSubTypesSettings = new CheckedListFilterBlockSettings();

                this.filterFlagsSettings = new CheckedListFilterBlockSettings();

                // The OU block starts with the logged user's unit marked CheckedAll. Because this
                // reads Framework.LoggedUser.OUId at call time, every reset depends on that user
                // being available, including the resets inside CreateDefaultFilters.
                this.filterOUs = new OUTreeListFilterBlockSettings();
                this.filterOUs.OUNodesStates.Add(Framework.LoggedUser.OUId, NodeState.CheckedAll);
            }

            /// <summary>
            /// Each colSettings value is a semicolon-separated string: part 0 is the visible index
            /// and part 1 the width. Example: "4;150" gives 4 here and 150 from GetColumnWidth.
            /// Returns -1 when the dictionary is null or has no entry for the field; a non-numeric
            /// part makes int.Parse throw.
            /// </summary>
            public int GetColumnVisibleIndex(string fieldName)
            {
                int visibleIndex = -1;
                if ((this.colSettings != null) && (this.colSettings.ContainsKey(fieldName)))
                {
                    visibleIndex = int.Parse(colSettings[fieldName].Split(';')[0]);        //visible index
                }
                return visibleIndex;
            }

            /// <summary>
            /// Reads part 1 of the same value; a stored value without a semicolon makes the [1]
            /// index throw instead of returning -1.
            /// </summary>
            public int GetColumnWidth(string fieldName)
            {
                int width = -1;
                if ((this.colSettings != null) && (this.colSettings.ContainsKey(fieldName)))
                {
                    width = int.Parse(colSettings[fieldName].Split(';')[1]);        //width
                }
                return width;
            }

            #region private methods
            /// <summary>
            /// Blocks are set to null rather than created, so the lazy getters build them on first
            /// use. Text criteria start empty, and usedSis and most flags start at zero or false,
            /// except withoutEwid, which starts true.
            /// </summary>
            private void Init()
            {
                this.colSettings = new SerializableDictionary<string, string>();
                this.filterFlagsSettings = null;
                this.filterIncidentsTypesSettings = null;
                this.filterIncidentsSubTypesSettings = null;
                this.filterOUs = null;
                this.dateFilterBlockSettings = null;
                this.checkEwid = false;
                this.withoutEwid = true;
                this.outline = false;
                this.usedSis = 0;
                this.phone = string.Empty;
                this.caller = string.Empty;
                this.locality = string.Empty;
                this.street = string.Empty;
                this.objectName = string.Empty;
                this.sisName = string.Empty;
                this.description = string.Empty;
                this.activeFilter = false;
                this.incidentInAction = false;
                this.incidentFinished = false;
            }

            #endregion
        }
    }
}
