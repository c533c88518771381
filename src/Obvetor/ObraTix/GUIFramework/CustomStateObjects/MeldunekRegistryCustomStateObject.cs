/*
 * Holds the report registry's saved filter state, tagged MELDUNEK_REGISTRY_CONFIG. Five filter
 * blocks are exposed through lazily creating getters: OU tree, OU types, incident type, date and
 * administrative tree. The remaining criteria are plain stored values: location and person texts,
 * person role flags, a report number range with year, time filter flags, an aggregation minimum
 * and an EWID statistics filter. No member checks or combines values; each property only stores
 * what it is given.
 */
using static Obvetor.ObraTix.GUIFramework.FilterBlocks.DateFilterBlock;
using static Obvetor.ObraTix.GUIFramework.FilterBlocks.CheckedListFilterBlock;
using static Obvetor.ObraTix.GUIFramework.FilterBlocks.OUTreeListFilterBlock;
using static Obvetor.ObraTix.GUIFramework.FilterBlocks.AdmTreeListFilterBlock;
using Obvetor.ObraTix.Filters.EwidStat;

namespace Obvetor.ObraTix.GUIFramework.CustomStateObjects
{
    /// <summary>
    /// There is no explicit constructor, so every field starts at its language default until
    /// assigned.
    /// </summary>
    public class MeldunekRegistryCustomStateObject : ICustomStateObject
    {
        private OUTreeListFilterBlockSettings filterOUs;    //ou filter block 

        private CheckedListFilterBlockSettings filterOuTypesSettings;    //ou types filter block

        private CheckedListFilterBlockSettings filterIncidentTypeSettings; //typ zdarzeń

        private DateFilterBlockSettings filterDateSettings; //date filter block

        private AdmTreeListFilterBlockSettings filterAdmSettings; //adm filter block

        /// <summary>
        /// The location and person text criteria start as null, not empty strings, because nothing
        /// assigns them initially.
        /// </summary>
        private string city;        //miejsago: miejowość

        private string street;        //miejsago: ulica

        private string kog;        //miejsago: obiekt

        private string person;        //osoba

        private bool personVictim;  //osoby poszkodowane

        private bool personCoordinated; //osoby kierowane

        private bool personDirected; //osoby kierujące

        private bool personOwner; //wlasciciel/zarządca

        /// <summary>
        /// The number range is kept as two strings beside an int year, so nothing here parses or
        /// orders the bounds. The year is 0 until set.
        /// </summary>
        private string nrMeldFrom; //od nr

        private string nrMeldTo; //do nr

        private int nrMeldYear; //rok nr


        /// <summary>
        /// Both time filter flags are independent and start false.
        /// </summary>
        private bool timeFilterEnabled; 

        private bool timeFilterNotificationDate;

        /// <summary>
        /// Nullable, so the default null stays distinct from an assigned 0.
        /// </summary>
        private int? aggregationMinValue;

        private bool ewidStatFilterEnabled;

        /// <summary>
        /// Unlike the block settings, this field has no lazy getter, so EwidStatFilter returns null
        /// until assigned, regardless of EwidStatFilterEnabled.
        /// </summary>
        private EwidStatFilterLogic ewidStatFilter;

        #region Settings

        /// <summary>
        /// While the field is null, the getter stores and returns a new empty settings object;
        /// assigning null makes the next read create another. The four block getters below follow
        /// the same rule.
        /// </summary>
        public DateFilterBlockSettings FilterDateSettings
        {
            get
            {
                if (this.filterDateSettings == null)
                {
                    this.filterDateSettings = new DateFilterBlockSettings();
                }

                return this.filterDateSettings;
            }
            set { this.filterDateSettings = value; }
        }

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

        public CheckedListFilterBlockSettings FilterOuTypesSettings
        {
            get
            {
                if (this.filterOuTypesSettings == null)
                {
                    this.filterOuTypesSettings = new CheckedListFilterBlockSettings();
                }

                return this.filterOuTypesSettings;
            }
            set { this.filterOuTypesSettings = value; }
        }

        public CheckedListFilterBlockSettings FilterIncidentTypeSettings
        {
            get
            {
                if (this.filterIncidentTypeSettings == null)
                {
                    this.filterIncidentTypeSettings = new CheckedListFilterBlockSettings();
                }

                return this.filterIncidentTypeSettings;
            }
            set { this.filterIncidentTypeSettings = value; }
        }

        public AdmTreeListFilterBlockSettings FilterAdmSettings
        {
            get
            {
                if (this.filterAdmSettings == null)
                {
                    this.filterAdmSettings = new AdmTreeListFilterBlockSettings();
                }

                return this.filterAdmSettings;
            }
            set { this.filterAdmSettings = value; }
        }
        #endregion

        /// <summary>
        ///     filtr - miejscowość
        /// </summary>
        public string City
        {
            get { return city; }
            set { city = value; }
        }

        /// <summary>
        ///     filtr - ulica
        /// </summary>
        public string Street
        {
            get { return street; }
            set { street = value; }
        }

        /// <summary>
        ///     filtr - obiekt
        /// </summary>
        public string Kog
        {
            get { return kog; }
            set { kog = value; }
        }

        /// <summary>
        ///     filtr - osoba
        /// </summary>
        public string Person
        {
            get { return person; }
            set { person = value; }
        }

        /// <summary>
        ///     filtr - osoby poszkodowane
        /// </summary>
        public bool PersonVictim
        {
            get { return personVictim; }
            set { personVictim = value; }
        }

        /// <summary>
        ///     filtr - wlasciciel/zarządca
        /// </summary>
        public bool PersonOwner
        {
            get { return personOwner; }
            set { personOwner = value; }
        }

        /// <summary>
        ///     filtr - osoby kierujące
        /// </summary>
        public bool PersonDirected
        {
            get { return personDirected; }
            set { personDirected = value; }
        }

        /// <summary>
        ///     filtr - osoby kierowane
        /// </summary>
        public bool PersonCoordinated
        {
            get { return personCoordinated; }
            set { personCoordinated = value; }
        }

        /// <summary>
        ///     filtr - od  meldusnek...
        /// </summary>
        public string NrMeldFrom
        {
            get { return nrMeldFrom; }
            set { nrMeldFrom = value; }
        }

        /// <summary>
        ///     filtr -  do meldunek...
        /// </summary>
        public string NrMeldTo
        {
            get { return nrMeldTo; }
            
            set { nrMeldTo = value; }
        }

        /// <summary>
        ///     filtr - rok 
        /// </summary>
        public int NrMeldYear
        {
            get { return nrMeldYear; }
            set { nrMeldYear = value; }
        }

        public bool TimeFilterEnabled
        {
            get { return timeFilterEnabled; }
            set { timeFilterEnabled = value; }
        }

        public bool TimeFilterNotificationDate
        {
            get { return timeFilterNotificationDate; }
            set { timeFilterNotificationDate = value; }
        }

        public int? AggregationMinValue
        {
            get { return aggregationMinValue; }
            set { aggregationMinValue = value; }
        }

        public bool EwidStatFilterEnabled
        {
            get { return ewidStatFilterEnabled; }
            set { ewidStatFilterEnabled = value; }
        }

        public EwidStatFilterLogic EwidStatFilter
        {
            get { return ewidStatFilter; }
            set { ewidStatFilter = value; }
        }

        #region ICustomStateObject Members

        /// <summary>
        /// Returns the constant that identifies this state object's kind.
        /// </summary>
        public CustomStateObjectType GetCustomStateObjectType()
        {
            return CustomStateObjectType.MELDUNEK_REGISTRY_CONFIG;
        }

        #endregion
    }
}
