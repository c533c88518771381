/*
 * Turns the state of five check boxes and a date editor into filter lists. The lists carry expiry
 * and test-date conditions over the vehicle, chemical, logistic, equipment and course columns,
 * plus an availability condition on the state table's no_available column. Three date options
 * (without date, due by a chosen day, already expired) act as a radio group: the three
 * CheckedChanged handlers keep a single one ticked and enable the editor only for the due-by
 * option. Each builder reads that choice, adds one date block, then adds the availability block
 * from the withdrawn and available boxes. The builders differ in two ways: dates go in as
 * short-date strings or as DateTime values with CreateParameters, and table prefixes come either
 * from arguments or from fixed aliases of an embedded SELECT handed to AddSelectIn.
 */
using System;
using System.Windows.Forms;
using Obvetor.ObraTix.Filters;

namespace Obvetor.ObraTix.GUIFramework.FilterBlocks
{
    /// <summary>
    /// Komponent filtra - termin ważności/badań
    /// </summary>
    public partial class ExpiryTermFilterBlock : AbstractFilterBlock, IFilterComponent, ISimpleFilterComponent
    {
        #region konstruktory

        /// <summary>
        /// Konstruktor
        /// </summary>
        public ExpiryTermFilterBlock()
        {
            // Builds the controls. checkEditExpired starts ticked and the date editor starts
            // disabled, and the ticking is set before its handler is attached. So a new block
            // filters on expired terms until the user picks another option.
            InitializeComponent();
            this.dateEdit.DateTime = DateTime.Now;

            // This later assignment replaces the DateTime.Now value, so the editor opens on
            // Framework.GetBusinessTime. The value is only read once the due-by option enables the
            // editor.
            dateEdit.DateTime = Framework.GetBusinessTime();
        }

        #endregion

        #region interfejs IFilterComponent

        private EnumFilterLogic filterLogic = EnumFilterLogic.AND;
        /// <summary>
        /// Ustawia sposób łączenia kryteriów wewnątrz filtra
        /// </summary>
        /// <param name="filterLogic">Sposób łączenia kryteriów filtra</param>
        public EnumFilterLogic FilterLogic
        {
            set
            {
                this.filterLogic = value;
            }
        }
        
	    /// <summary>
	    /// Czy zaznaczone jest sprawdzanie do dnia.
	    /// </summary>
	    public bool IsDateToCheck
	    {
		    get
		    {
		        // Reads the due-by box directly, with no caching. GetCheckedDateToState returns
		        // the very same value.
		        return this.checkEditDateTo.Checked;
		    }
	    }

	    /// <summary>
        /// Zwraca stan checkboxa dla opcji W dniu: , jeżeli tak to true;
        /// </summary>
        public bool GetCheckedDateToState
        {
            // Same check box as IsDateToCheck. Both reflect the live UI state at the moment of the
            // call.
            get { return checkEditDateTo.Checked; }
        }


        /// <summary>
        /// Zwraca stan checkboxa dla opcji: Pokaż wszystko
        /// </summary>
        public bool GetCheckStateWithoutDate
        {
            // Reads the box captioned for items without an expiry or test date. That is the option
            // Clear ticks.
            get { return checkEditWithoutDate.Checked; }
        }

        /// <summary>
        /// Czy komponent ma włączony filtr?
        /// </summary>
        public override bool IsFilterActive
        {
            // Always true. One date option is kept ticked by the handlers, and every builder
            // returns a list, so the block always contributes something.
            get { return true; }
        }
        
        /// <summary>
        /// Zwraca filtr składniowy
        /// </summary>
        /// <param name="prefixBsis">Prefiks tabeli bsis</param>
        /// <param name="prefixVehicle">Prefiks tabeli vehicle</param>
        /// <param name="prefixPerson">Prefiks tabeli person</param>
        /// <param name="prefixEquipment">Prefiks tabeli equipment</param>
        /// <param name="prefixChemical">Prefiks tabeli chemical</param>
        /// <param name="prefixLogistic">Prefiks tabeli logistic</param>
        /// <param name="prefixCourse">Prefiks tabeli course</param>
        /// <param name="prefixWithdraw">Prefiks tabeli withdraw</param>
        /// <param name="prefixState">Prefiks tabeli state</param>
        /// <returns>Filtr składniowy</returns>
        public IFilterList GetFilter(string prefixBsis, string prefixVehicle,
                                     string prefixPerson, string prefixEquipment, string prefixChemical,
                                     string prefixLogistic, string prefixCourse, string prefixWithdraw, string prefixState)
        {
            // The top-level list joins every block added below with AND. The date block, any
            // availability block and filterSimpleBsis are all combined this way.
            FilterList filterList = new FilterList(); 
            filterList.FilterLogic = EnumFilterLogic.AND;
           
            // filterSimpleBsis is a shared accumulator. Both the without-date branch and the
            // withdrawn-only branch put conditions into it. It is added to the list at the end
            // whether or not anything was put in it.
            FilterSimple<string> filterSimpleBsis = new FilterSimple<string>();
            filterSimpleBsis.FilterLogic = EnumFilterLogic.AND;
            filterSimpleBsis.Prefix = prefixBsis;
            //bez daty
            if (this.checkEditWithoutDate.Checked)
            {              
                // Vehicle columns get their own FilterSimple with OR logic. So the two vehicle
                // null checks are combined with each other by OR, while the other tables' checks
                // share the AND logic of filterSimpleBsis.
                FilterSimple<string> filterSimpleVehicle = new FilterSimple<string>();
                filterSimpleVehicle.FilterLogic = EnumFilterLogic.OR;
                filterSimpleVehicle.Prefix = prefixVehicle;
                filterSimpleVehicle.SetKeyName("overhaul_date");
                filterSimpleVehicle.AddNull(false);
                // Prefix and key name are set again before each add call, the pattern every
                // builder here follows. This lets one filter object carry conditions on several
                // table columns.
                filterSimpleVehicle.Prefix = prefixVehicle;
                filterSimpleVehicle.SetKeyName("insurance_date");
                filterSimpleVehicle.AddNull(false);

                // The vehicle block becomes its own entry in the AND list, separate from
                // filterSimpleBsis.
                filterList.Add(filterSimpleVehicle);

                // Reuses filterSimpleBsis by moving its prefix from prefixBsis to each child table
                // in turn. Chemical and logistic both use the key expiry_date, equipment uses
                // overhaul_date and course uses expiry.
                filterSimpleBsis.Prefix = prefixChemical;
                filterSimpleBsis.SetKeyName("expiry_date");
                filterSimpleBsis.AddNull(false);
                filterSimpleBsis.Prefix = prefixLogistic;
                filterSimpleBsis.SetKeyName("expiry_date");
                filterSimpleBsis.AddNull(false);
                filterSimpleBsis.Prefix = prefixEquipment;
                filterSimpleBsis.SetKeyName("overhaul_date");
                filterSimpleBsis.AddNull(false);
                filterSimpleBsis.Prefix = prefixCourse;
                filterSimpleBsis.SetKeyName("expiry");
                filterSimpleBsis.AddNull(false);
            }
            //do
            else if (this.checkEditDateTo.Checked)
            {
                // The single chosen day is applied to all six columns. The editor is enabled only
                // while this option is ticked.
                DateTime finalDate = dateEdit.DateTime;

                FilterDate<string> filterDate = new FilterDate<string>();
                filterDate.Prefix = prefixVehicle;
                filterDate.SetKeyName("overhaul_date");
                // ToShortDateString formats with the current culture's short date pattern and
                // drops the time of day. So the text compared in the query follows the machine's
                // regional settings.
                filterDate.AddDate(finalDate.ToShortDateString(), EnumFilterDate.LOWER_AND_EQUALS, false);
                filterDate.Prefix = prefixVehicle;
                filterDate.SetKeyName("insurance_date");
                filterDate.AddDate(finalDate.ToShortDateString(), EnumFilterDate.LOWER_AND_EQUALS, false);
                filterDate.Prefix = prefixChemical;
                filterDate.SetKeyName("expiry_date");
                filterDate.AddDate(finalDate.ToShortDateString(), EnumFilterDate.LOWER_AND_EQUALS, false);
                filterDate.Prefix = prefixLogistic;
                filterDate.SetKeyName("expiry_date");
                filterDate.AddDate(finalDate.ToShortDateString(), EnumFilterDate.LOWER_AND_EQUALS, false);
                filterDate.Prefix = prefixEquipment;
                filterDate.SetKeyName("overhaul_date");
                filterDate.AddDate(finalDate.ToShortDateString(), EnumFilterDate.LOWER_AND_EQUALS, false);
                filterDate.Prefix = prefixCourse;
                filterDate.SetKeyName("expiry");
                filterDate.AddDate(finalDate.ToShortDateString(), EnumFilterDate.LOWER_AND_EQUALS, false);

                // Unlike the vehicle block in the without-date branch, this FilterDate gets no
                // FilterLogic of its own.
                filterList.Add(filterDate);
            }
            //wygasło
            else if (this.checkEditExpired.Checked)
            {
                FilterDate<string> filterDate = new FilterDate<string>();
                filterDate.Prefix = prefixVehicle;
                filterDate.SetKeyName("overhaul_date");
                // Expired uses LOWER, strictly before the business date, while the due-by branch
                // uses LOWER_AND_EQUALS. A term ending on the business day therefore matches
                // due-by with that day chosen, but not expired.
                filterDate.AddDate(Framework.GetBusinessTime().ToShortDateString(), EnumFilterDate.LOWER, false);
                filterDate.Prefix = prefixVehicle;
                filterDate.SetKeyName("insurance_date");
                filterDate.AddDate(Framework.GetBusinessTime().ToShortDateString(), EnumFilterDate.LOWER, false);                
                filterDate.Prefix = prefixChemical;
                filterDate.SetKeyName("expiry_date");
                filterDate.AddDate(Framework.GetBusinessTime().ToShortDateString(), EnumFilterDate.LOWER, false);
                filterDate.Prefix = prefixLogistic;
                filterDate.SetKeyName("expiry_date");
                filterDate.AddDate(Framework.GetBusinessTime().ToShortDateString(), EnumFilterDate.LOWER, false);
                filterDate.Prefix = prefixEquipment;
                filterDate.SetKeyName("overhaul_date");
                filterDate.AddDate(Framework.GetBusinessTime().ToShortDateString(), EnumFilterDate.LOWER, false);
                filterDate.Prefix = prefixCourse;
                filterDate.SetKeyName("expiry");
                filterDate.AddDate(Framework.GetBusinessTime().ToShortDateString(), EnumFilterDate.LOWER, false);

                // Only one of the three date branches runs, checked in the order without date, due
                // by, expired. If none were ticked, no date block would be added.
                filterList.Add(filterDate);   
            } 

            /*WYCOFANIA*/
            if (checkEditShowWithdraw.Checked)
            {
                // Availability, four cases. Withdrawn with available gives no_available >= 0.
                // Withdrawn alone puts no_available against "0" into filterSimpleBsis. Available
                // alone gives no_available > 0. Neither adds no state condition. With the designer
                // defaults (available ticked, withdrawn not), the result is > 0.
                if (checkEditAvailable.Checked)
                {
                    FilterDate<long> filterDate = new FilterDate<long>();
                    // The object separator is emptied before the value 0 is added, as in the
                    // withdrawn-only branch around its "0".
                    filterDate.SetObjectSeparator(string.Empty);
                    filterDate.Prefix = prefixState;
                    filterDate.SetKeyName("no_available");
                    filterDate.AddDate(0, EnumFilterDate.GREATER_AND_EQUALS);

                    // This availability condition becomes its own entry in the AND list, not part
                    // of filterSimpleBsis.
                    filterList.Add(filterDate);
                }
                else
                {
                    // Withdrawn only: the condition goes into filterSimpleBsis instead of a new
                    // entry. Combined with the without-date option, it then sits beside the
                    // chemical, logistic, equipment and course checks under that object's AND
                    // logic.
                    filterSimpleBsis.Prefix = prefixState;
                    filterSimpleBsis.SetKeyName("no_available");
                    filterSimpleBsis.SetObjectSeparator(string.Empty);
                    filterSimpleBsis.Add("0");
                    // Only the "0" is added with the empty separator. "'" is set back right after
                    // the Add.
                    filterSimpleBsis.SetObjectSeparator("'");
                }
            }
            else if (checkEditAvailable.Checked)
            {
                // Available alone uses GREATER, leaving out rows whose no_available is 0. The
                // combined case above uses GREATER_AND_EQUALS, which lets those rows through too.
                FilterDate<long> filterDate = new FilterDate<long>();
                filterDate.SetObjectSeparator(string.Empty);
                filterDate.Prefix = prefixState;
                filterDate.SetKeyName("no_available");
                filterDate.AddDate(0, EnumFilterDate.GREATER);

                filterList.Add(filterDate);
            }            

            // Added last and unconditionally. When neither the without-date nor the withdrawn-only
            // branch ran, this entry holds no conditions, only the prefixBsis prefix.
            filterList.Add(filterSimpleBsis);

            return filterList;
        }

        /// <summary>
        /// Zwraca filtr składniowy zawierający tylko informację o stanie. Używany przy filtrowaniu z raportu Rejestr BSIS, dlatego należy dodać słowo kluczowe WHERE
        /// </summary>
        /// <param name="prefixState">Prefiks tabeli bsis_state</param>
        /// <returns>Filtr składniowy zawierający tylko informację o stanie.</returns>
        public IFilterList GetBsisStateFilter(string prefixState)
        {
            // Repeats just the availability part of GetFilter and ignores the date options
            // entirely.
            FilterList filterList = new FilterList();
            filterList.FilterLogic = EnumFilterLogic.AND;

            // Same four-case rule as GetFilter: >= 0, "0", > 0, or nothing, depending on the
            // withdrawn and available boxes.
            if (checkEditShowWithdraw.Checked)
            {
                if (checkEditAvailable.Checked)
                {
                    FilterDate<long> filterDate = new FilterDate<long>();
                    filterDate.SetObjectSeparator(string.Empty);
                    filterDate.Prefix = prefixState;
                    filterDate.SetKeyName("no_available");
                    filterDate.AddDate(0, EnumFilterDate.GREATER_AND_EQUALS);

                    filterList.Add(filterDate);
                }
                else
                {
                    // Unlike GetFilter, the FilterSimple is created here and added only in this
                    // branch. With neither box ticked, the returned list is empty.
                    FilterSimple<string> filterSimpleBsis = new FilterSimple<string>();
                    filterSimpleBsis.FilterLogic = EnumFilterLogic.AND;
                    filterSimpleBsis.Prefix = prefixState;
                    filterSimpleBsis.SetKeyName("no_available");
                    filterSimpleBsis.SetObjectSeparator(string.Empty);
                    filterSimpleBsis.Add("0");
                    filterSimpleBsis.SetObjectSeparator("'");

                    filterList.Add(filterSimpleBsis);
                }
            }
            else if (checkEditAvailable.Checked)
            {
                FilterDate<long> filterDate = new FilterDate<long>();
                filterDate.SetObjectSeparator(string.Empty);
                filterDate.Prefix = prefixState;
                filterDate.SetKeyName("no_available");
                filterDate.AddDate(0, EnumFilterDate.GREATER);

                filterList.Add(filterDate);
            }

            // The list may be empty; its FilterLogic is AND in every case.
            return filterList;
        }

        /// <summary>
        /// Zwraca filtr składniowy
        /// </summary>
        /// <param name="prefixBsis">Prefiks tabeli bsis</param>
        /// <param name="prefixVehicle">Prefiks tabeli vehicle</param>
        /// <param name="prefixPerson">Prefiks tabeli person</param>
        /// <param name="prefixEquipment">Prefiks tabeli equipment</param>
        /// <param name="prefixChemical">Prefiks tabeli chemical</param>
        /// <param name="prefixLogistic">Prefiks tabeli logistic</param>
        /// <param name="prefixCourse">Prefiks tabeli course</param>
        /// <param name="prefixWithdraw">Prefiks tabeli withdraw</param>
        /// <param name="prefixState">Prefiks tabeli state</param>
        /// <returns>Filtr składniowy</returns>
        public IFilterList GetFilterWithParams(string prefixBsis, string prefixVehicle,
                                     string prefixPerson, string prefixEquipment, string prefixChemical,
                                     string prefixLogistic, string prefixCourse, string prefixWithdraw, string prefixState)
        {
            // Same flow as GetFilter with nine prefixes. Only the due-by and expired branches
            // differ, by passing DateTime values.
            FilterList filterList = new FilterList();
            filterList.FilterLogic = EnumFilterLogic.AND;

            FilterSimple<string> filterSimpleBsis = new FilterSimple<string>();
            filterSimpleBsis.FilterLogic = EnumFilterLogic.AND;
            // As in GetFilter, filterSimpleBsis starts on prefixBsis and is retargeted by the
            // without-date and withdrawn-only branches.
            filterSimpleBsis.Prefix = prefixBsis;
            //bez daty
            if (this.checkEditWithoutDate.Checked)
            {
                // Vehicle null checks again get their own OR-combined FilterSimple, identical to
                // GetFilter.
                FilterSimple<string> filterSimpleVehicle = new FilterSimple<string>();
                filterSimpleVehicle.FilterLogic = EnumFilterLogic.OR;
                filterSimpleVehicle.Prefix = prefixVehicle;
                filterSimpleVehicle.SetKeyName("overhaul_date");
                filterSimpleVehicle.AddNull(false);
                filterSimpleVehicle.Prefix = prefixVehicle;
                filterSimpleVehicle.SetKeyName("insurance_date");
                filterSimpleVehicle.AddNull(false);

                filterList.Add(filterSimpleVehicle);

                filterSimpleBsis.Prefix = prefixChemical;
                filterSimpleBsis.SetKeyName("expiry_date");
                filterSimpleBsis.AddNull(false);
                filterSimpleBsis.Prefix = prefixLogistic;
                filterSimpleBsis.SetKeyName("expiry_date");
                filterSimpleBsis.AddNull(false);
                filterSimpleBsis.Prefix = prefixEquipment;
                filterSimpleBsis.SetKeyName("overhaul_date");
                filterSimpleBsis.AddNull(false);
                filterSimpleBsis.Prefix = prefixCourse;
                filterSimpleBsis.SetKeyName("expiry");
                filterSimpleBsis.AddNull(false);
            }
            //do
            else if (this.checkEditDateTo.Checked)
            {
                // The editor's DateTime is passed as is. Because the constructor seeded it from
                // Framework.GetBusinessTime, any time part that value has stays until the user
                // picks a day.
                DateTime finalDate = dateEdit.DateTime;

                FilterDate<DateTime> filterDate = new FilterDate<DateTime>();
                // With CreateParameters set, FilterDate<DateTime> takes DateTime values rather
                // than culture-formatted strings. The value is handed over with its time of day,
                // which ToShortDateString in GetFilter drops.
                filterDate.CreateParameters = true;
                filterDate.Prefix = prefixVehicle;
                filterDate.SetKeyName("overhaul_date");
                filterDate.AddDate(finalDate, EnumFilterDate.LOWER_AND_EQUALS, false);
                filterDate.Prefix = prefixVehicle;
                filterDate.SetKeyName("insurance_date");
                filterDate.AddDate(finalDate, EnumFilterDate.LOWER_AND_EQUALS, false);
                filterDate.Prefix = prefixChemical;
                filterDate.SetKeyName("expiry_date");
                filterDate.AddDate(finalDate, EnumFilterDate.LOWER_AND_EQUALS, false);
                filterDate.Prefix = prefixLogistic;
                filterDate.SetKeyName("expiry_date");
                filterDate.AddDate(finalDate, EnumFilterDate.LOWER_AND_EQUALS, false);
                filterDate.Prefix = prefixEquipment;
                filterDate.SetKeyName("overhaul_date");
                filterDate.AddDate(finalDate, EnumFilterDate.LOWER_AND_EQUALS, false);
                filterDate.Prefix = prefixCourse;
                filterDate.SetKeyName("expiry");
                filterDate.AddDate(finalDate, EnumFilterDate.LOWER_AND_EQUALS, false);

                filterList.Add(filterDate);
            }
            //wygasło
            else if (this.checkEditExpired.Checked)
            {
                FilterDate<DateTime> filterDate = new FilterDate<DateTime>();
                // The business time goes in as a DateTime for each of the six columns. The strict
                // LOWER comparison is made against that value rather than a day string.
                filterDate.CreateParameters = true;
                filterDate.Prefix = prefixVehicle;
                filterDate.SetKeyName("overhaul_date");
                filterDate.AddDate(Framework.GetBusinessTime(), EnumFilterDate.LOWER, false);
                filterDate.Prefix = prefixVehicle;
                filterDate.SetKeyName("insurance_date");
                filterDate.AddDate(Framework.GetBusinessTime(), EnumFilterDate.LOWER, false);
                filterDate.Prefix = prefixChemical;
                filterDate.SetKeyName("expiry_date");
                filterDate.AddDate(Framework.GetBusinessTime(), EnumFilterDate.LOWER, false);
                filterDate.Prefix = prefixLogistic;
                filterDate.SetKeyName("expiry_date");
                filterDate.AddDate(Framework.GetBusinessTime(), EnumFilterDate.LOWER, false);
                filterDate.Prefix = prefixEquipment;
                filterDate.SetKeyName("overhaul_date");
                filterDate.AddDate(Framework.GetBusinessTime(), EnumFilterDate.LOWER, false);
                filterDate.Prefix = prefixCourse;
                filterDate.SetKeyName("expiry");
                filterDate.AddDate(Framework.GetBusinessTime(), EnumFilterDate.LOWER, false);

                filterList.Add(filterDate);
            }

            /*WYCOFANIA*/
            if (checkEditShowWithdraw.Checked)
            {
                // Availability handling is unchanged from GetFilter; only the date branches above
                // use parameters.
                if (checkEditAvailable.Checked)
                {
                    FilterDate<long> filterDate = new FilterDate<long>();
                    filterDate.SetObjectSeparator(string.Empty);
                    filterDate.Prefix = prefixState;
                    filterDate.SetKeyName("no_available");
                    filterDate.AddDate(0, EnumFilterDate.GREATER_AND_EQUALS);

                    filterList.Add(filterDate);
                }
                else
                {
                    // Withdrawn only again extends filterSimpleBsis, so this branch and the
                    // without-date branch share one object.
                    filterSimpleBsis.Prefix = prefixState;
                    filterSimpleBsis.SetKeyName("no_available");
                    filterSimpleBsis.SetObjectSeparator(string.Empty);
                    filterSimpleBsis.Add("0");
                    filterSimpleBsis.SetObjectSeparator("'");
                }
            }
            else if (checkEditAvailable.Checked)
            {
                FilterDate<long> filterDate = new FilterDate<long>();
                filterDate.SetObjectSeparator(string.Empty);
                filterDate.Prefix = prefixState;
                filterDate.SetKeyName("no_available");
                filterDate.AddDate(0, EnumFilterDate.GREATER);

                filterList.Add(filterDate);
            }            

            // Added unconditionally, possibly with no conditions, exactly as in GetFilter.
            filterList.Add(filterSimpleBsis);

            return filterList;
        }

        #endregion

        public override void Clear()
        {
            // Ticking this box fires CheckEditShowAll_CheckedChanged, which unticks the other two
            // date options and disables the editor. The withdrawn and available boxes keep their
            // state.
            this.checkEditWithoutDate.Checked = true;
            // Empties the editor text. The date is only read again after the user ticks the due-by
            // option, which re-enables the editor.
            this.dateEdit.Text = string.Empty;
        }

        /// <summary>
        /// Variant with fixed prefixes: the table prefixes are literals matching the aliases of the
        /// SELECT below. The conditions are tied to that query through AddSelectIn on bsis.id.
        /// </summary>
        public IFilterList GetFilter( string prefix ) {
            FilterList filterList = new FilterList();
            filterList.FilterLogic = EnumFilterLogic.AND;

            FilterSimple<string> filterSimpleBsis = new FilterSimple<string>();
            filterSimpleBsis.FilterLogic = EnumFilterLogic.AND;
            // Base prefix is the bsis alias used in the SQL below.
            filterSimpleBsis.Prefix = "bsis.";

            // The states table is inner-joined and only bsis rows with f_deleted = 'N' are kept.
            // Every child table is LEFT OUTER JOINed, so a bsis with no vehicle row still appears
            // with null vehicle columns. Withdraws join only when not deleted. The text ends in
            // WHERE.
            string sql = @"SELECT bsis.id
                                FROM swd_bsis_bsis bsis
                                JOIN swd_bsis_states state
                                ON state.bsis_id   = bsis.id
                                AND bsis.f_deleted = 'N'
                                LEFT OUTER JOIN swd_bsis_vehicles vehicle
                                ON vehicle.bsis_id = bsis.id
                                LEFT OUTER JOIN swd_bsis_chemicals chemical
                                ON chemical.bsis_id = bsis.id
                                LEFT OUTER JOIN swd_bsis_logistics logistic
                                ON logistic.bsis_id = bsis.id
                                LEFT OUTER JOIN swd_bsis_equipments equipment
                                ON equipment.bsis_id = bsis.id
                                LEFT OUTER JOIN swd_bsis_persons person
                                ON person.bsis_id = bsis.id
                                LEFT OUTER JOIN swd_bsis_courses course
                                ON course.bsis_id = bsis.id
                                LEFT OUTER JOIN swd_bsis_withdraws withdraw
                                ON bsis.id            = withdraw.bsis_id
                                AND withdraw.f_deleted= 'N'
                                WHERE";

            //bez daty
            if( this.checkEditWithoutDate.Checked ) {
                FilterSimple<string> filterSimpleVehicle = new FilterSimple<string>();
                filterSimpleVehicle.FilterLogic = EnumFilterLogic.OR;
                // Literal prefixes end with a dot and must match the aliases declared in sql.
                // Renaming an alias in the query requires changing these strings too.
                filterSimpleVehicle.Prefix = "vehicle.";
                filterSimpleVehicle.SetKeyName("overhaul_date");
                filterSimpleVehicle.AddNull( false );
                filterSimpleVehicle.Prefix = "vehicle.";
                filterSimpleVehicle.SetKeyName("insurance_date");
                filterSimpleVehicle.AddNull( false );

                filterList.Add( filterSimpleVehicle );

                filterSimpleBsis.Prefix = "chemical.";
                filterSimpleBsis.SetKeyName("expiry_date");
                filterSimpleBsis.AddNull( false );
                filterSimpleBsis.Prefix = "logistic.";
                filterSimpleBsis.SetKeyName("expiry_date");
                filterSimpleBsis.AddNull( false );
                filterSimpleBsis.Prefix = "equipment.";
                filterSimpleBsis.SetKeyName("overhaul_date");
                filterSimpleBsis.AddNull( false );
                filterSimpleBsis.Prefix = "course.";
                filterSimpleBsis.SetKeyName("expiry");
                filterSimpleBsis.AddNull( false );
            }
            //do
            else if( this.checkEditDateTo.Checked ) {
                DateTime finalDate = dateEdit.DateTime;

                FilterDate<string> filterDate = new FilterDate<string>();
                filterDate.Prefix = "vehicle.";
                filterDate.SetKeyName("overhaul_date");
                // Same culture-dependent short-date string as the nine-prefix GetFilter. Here the
                // prefixes point at the aliases of the embedded query.
                filterDate.AddDate( finalDate.ToShortDateString(), EnumFilterDate.LOWER_AND_EQUALS, false );
                filterDate.Prefix = "vehicle.";
                filterDate.SetKeyName("insurance_date");
                filterDate.AddDate( finalDate.ToShortDateString(), EnumFilterDate.LOWER_AND_EQUALS, false );
                filterDate.Prefix = "chemical.";
                filterDate.SetKeyName("expiry_date");
                filterDate.AddDate( finalDate.ToShortDateString(), EnumFilterDate.LOWER_AND_EQUALS, false );
                filterDate.Prefix = "logistic.";
                filterDate.SetKeyName("expiry_date");
                filterDate.AddDate( finalDate.ToShortDateString(), EnumFilterDate.LOWER_AND_EQUALS, false );
                filterDate.Prefix = "equipment.";
                filterDate.SetKeyName("overhaul_date");
                filterDate.AddDate( finalDate.ToShortDateString(), EnumFilterDate.LOWER_AND_EQUALS, false );
                filterDate.Prefix = "course.";
                filterDate.SetKeyName("expiry");
                filterDate.AddDate( finalDate.ToShortDateString(), EnumFilterDate.LOWER_AND_EQUALS, false );

                filterList.Add( filterDate );
            }
            //wygasło
            else if( this.checkEditExpired.Checked ) {
                FilterDate<string> filterDate = new FilterDate<string>();
                filterDate.Prefix = "vehicle.";
                filterDate.SetKeyName("overhaul_date");
                // Strict LOWER against today's business date, as in GetFilter.
                filterDate.AddDate( Framework.GetBusinessTime().ToShortDateString( ), EnumFilterDate.LOWER, false );
                filterDate.Prefix = "vehicle.";
                filterDate.SetKeyName("insurance_date");
                filterDate.AddDate( Framework.GetBusinessTime( ).ToShortDateString( ), EnumFilterDate.LOWER, false );
                filterDate.Prefix = "chemical.";
                filterDate.SetKeyName("expiry_date");
                filterDate.AddDate( Framework.GetBusinessTime( ).ToShortDateString( ), EnumFilterDate.LOWER, false );
                filterDate.Prefix = "logistic.";
                filterDate.SetKeyName("expiry_date");
                filterDate.AddDate( Framework.GetBusinessTime( ).ToShortDateString( ), EnumFilterDate.LOWER, false );
                filterDate.Prefix = "equipment.";
                filterDate.SetKeyName("overhaul_date");
                filterDate.AddDate( Framework.GetBusinessTime( ).ToShortDateString( ), EnumFilterDate.LOWER, false );
                filterDate.Prefix = "course.";
                filterDate.SetKeyName("expiry");
                filterDate.AddDate( Framework.GetBusinessTime( ).ToShortDateString( ), EnumFilterDate.LOWER, false );

                filterList.Add( filterDate );
            }

            /*WYCOFANIA*/
            if( checkEditShowWithdraw.Checked ) {
                if( checkEditAvailable.Checked ) {
                    FilterDate<long> filterDate = new FilterDate<long>( );
                    filterDate.SetObjectSeparator( string.Empty );
                    // The state alias refers to swd_bsis_states, inner-joined in the query, so
                    // every selected row has a state row.
                    filterDate.Prefix = "state.";
                    filterDate.SetKeyName("no_available");
                    filterDate.AddDate( 0, EnumFilterDate.GREATER_AND_EQUALS );

                    filterList.Add( filterDate );
                }
                else {
                    // Withdrawn only puts the "0" check into filterSimpleBsis under the state
                    // alias, with the separator emptied just for that Add.
                    filterSimpleBsis.Prefix = "state.";
                    filterSimpleBsis.SetKeyName("no_available");
                    filterSimpleBsis.SetObjectSeparator( string.Empty );
                    filterSimpleBsis.Add( "0" );
                    filterSimpleBsis.SetObjectSeparator( "'" );
                }
            }
            else if( checkEditAvailable.Checked ) {
                FilterDate<long> filterDate = new FilterDate<long>( );
                filterDate.SetObjectSeparator( string.Empty );
                filterDate.Prefix = "state.";
                filterDate.SetKeyName("no_available");
                filterDate.AddDate( 0, EnumFilterDate.GREATER );

                filterList.Add( filterDate );
            }

            // Added unconditionally before the query is attached, so AddSelectIn is the last call
            // on the list.
            filterList.Add( filterSimpleBsis );
            // Hands over the query text and the bsis.id column once all conditions are in place.
            filterList.AddSelectIn( sql, "bsis.id" );

            return filterList;
        }

        /// <summary>
        /// Parameterised counterpart of GetFilter(string). It uses the same fixed aliases and
        /// SELECT, but the due-by and expired branches use DateTime values with CreateParameters.
        /// </summary>
        public IFilterList GetFilterWithParams( string prefix ) {
            FilterList filterList = new FilterList();
            filterList.FilterLogic = EnumFilterLogic.AND;

            FilterSimple<string> filterSimpleBsis = new FilterSimple<string>();
            filterSimpleBsis.FilterLogic = EnumFilterLogic.AND;
            filterSimpleBsis.Prefix = "bsis.";

            // Identical text to the query in GetFilter(string). A change to one should be made to
            // both, or the two variants select different rows.
            string sql = @"SELECT bsis.id
                                FROM swd_bsis_bsis bsis
                                JOIN swd_bsis_states state
                                ON state.bsis_id   = bsis.id
                                AND bsis.f_deleted = 'N'
                                LEFT OUTER JOIN swd_bsis_vehicles vehicle
                                ON vehicle.bsis_id = bsis.id
                                LEFT OUTER JOIN swd_bsis_chemicals chemical
                                ON chemical.bsis_id = bsis.id
                                LEFT OUTER JOIN swd_bsis_logistics logistic
                                ON logistic.bsis_id = bsis.id
                                LEFT OUTER JOIN swd_bsis_equipments equipment
                                ON equipment.bsis_id = bsis.id
                                LEFT OUTER JOIN swd_bsis_persons person
                                ON person.bsis_id = bsis.id
                                LEFT OUTER JOIN swd_bsis_courses course
                                ON course.bsis_id = bsis.id
                                LEFT OUTER JOIN swd_bsis_withdraws withdraw
                                ON bsis.id            = withdraw.bsis_id
                                AND withdraw.f_deleted= 'N'
                                WHERE";

            //bez daty
            if( this.checkEditWithoutDate.Checked ) {
                FilterSimple<string> filterSimpleVehicle = new FilterSimple<string>();
                filterSimpleVehicle.FilterLogic = EnumFilterLogic.OR;
                filterSimpleVehicle.Prefix = "vehicle.";
                filterSimpleVehicle.SetKeyName("overhaul_date");
                filterSimpleVehicle.AddNull( false );
                filterSimpleVehicle.Prefix = "vehicle.";
                filterSimpleVehicle.SetKeyName("insurance_date");
                filterSimpleVehicle.AddNull( false );

                filterList.Add( filterSimpleVehicle );

                filterSimpleBsis.Prefix = "chemical.";
                filterSimpleBsis.SetKeyName("expiry_date");
                filterSimpleBsis.AddNull( false );
                filterSimpleBsis.Prefix = "logistic.";
                filterSimpleBsis.SetKeyName("expiry_date");
                filterSimpleBsis.AddNull( false );
                filterSimpleBsis.Prefix = "equipment.";
                filterSimpleBsis.SetKeyName("overhaul_date");
                filterSimpleBsis.AddNull( false );
                filterSimpleBsis.Prefix = "course.";
                filterSimpleBsis.SetKeyName("expiry");
                filterSimpleBsis.AddNull( false );
            }
            //do
            else if( this.checkEditDateTo.Checked ) {
                DateTime finalDate = dateEdit.DateTime;

                FilterDate<DateTime> filterDate = new FilterDate<DateTime>();
                // Parameters are enabled before any date is added. The six comparisons then take
                // the chosen DateTime rather than a formatted string.
                filterDate.CreateParameters = true;
                filterDate.Prefix = "vehicle.";
                filterDate.SetKeyName("overhaul_date");
                filterDate.AddDate( finalDate, EnumFilterDate.LOWER_AND_EQUALS, false );
                filterDate.Prefix = "vehicle.";
                filterDate.SetKeyName("insurance_date");
                filterDate.AddDate( finalDate, EnumFilterDate.LOWER_AND_EQUALS, false );
                filterDate.Prefix = "chemical.";
                filterDate.SetKeyName("expiry_date");
                filterDate.AddDate( finalDate, EnumFilterDate.LOWER_AND_EQUALS, false );
                filterDate.Prefix = "logistic.";
                filterDate.SetKeyName("expiry_date");
                filterDate.AddDate( finalDate, EnumFilterDate.LOWER_AND_EQUALS, false );
                filterDate.Prefix = "equipment.";
                filterDate.SetKeyName("overhaul_date");
                filterDate.AddDate( finalDate, EnumFilterDate.LOWER_AND_EQUALS, false );
                filterDate.Prefix = "course.";
                filterDate.SetKeyName("expiry");
                filterDate.AddDate( finalDate, EnumFilterDate.LOWER_AND_EQUALS, false );

                filterList.Add( filterDate );
            }
            //wygasło
            else if( this.checkEditExpired.Checked ) {
                FilterDate<DateTime> filterDate = new FilterDate<DateTime>();
                // Expired compares each column strictly against the business DateTime, time part
                // included.
                filterDate.CreateParameters = true;
                filterDate.Prefix = "vehicle.";
                filterDate.SetKeyName("overhaul_date");
                filterDate.AddDate( Framework.GetBusinessTime( ), EnumFilterDate.LOWER, false );
                filterDate.Prefix = "vehicle.";
                filterDate.SetKeyName("insurance_date");
                filterDate.AddDate( Framework.GetBusinessTime( ), EnumFilterDate.LOWER, false );
                filterDate.Prefix = "chemical.";
                filterDate.SetKeyName("expiry_date");
                filterDate.AddDate( Framework.GetBusinessTime( ), EnumFilterDate.LOWER, false );
                filterDate.Prefix = "logistic.";
                filterDate.SetKeyName("expiry_date");
                filterDate.AddDate( Framework.GetBusinessTime( ), EnumFilterDate.LOWER, false );
                filterDate.Prefix = "equipment.";
                filterDate.SetKeyName("overhaul_date");
                filterDate.AddDate( Framework.GetBusinessTime( ), EnumFilterDate.LOWER, false );
                filterDate.Prefix = "course.";
                filterDate.SetKeyName("expiry");
                filterDate.AddDate( Framework.GetBusinessTime( ), EnumFilterDate.LOWER, false );

                filterList.Add( filterDate );
            }

            /*WYCOFANIA*/
            if( checkEditShowWithdraw.Checked ) {
                if( checkEditAvailable.Checked ) {
                    FilterDate<long> filterDate = new FilterDate<long>( );
                    filterDate.SetObjectSeparator( string.Empty );
                    filterDate.Prefix = "state.";
                    filterDate.SetKeyName("no_available");
                    filterDate.AddDate( 0, EnumFilterDate.GREATER_AND_EQUALS );

                    filterList.Add( filterDate );
                }
                else {
                    // Same withdrawn-only handling as the other builders, extending
                    // filterSimpleBsis under the state alias.
                    filterSimpleBsis.Prefix = "state.";
                    filterSimpleBsis.SetKeyName("no_available");
                    filterSimpleBsis.SetObjectSeparator( string.Empty );
                    filterSimpleBsis.Add( "0" );
                    filterSimpleBsis.SetObjectSeparator( "'" );
                }
            }
            else if( checkEditAvailable.Checked ) {
                FilterDate<long> filterDate = new FilterDate<long>( );
                filterDate.SetObjectSeparator( string.Empty );
                filterDate.Prefix = "state.";
                filterDate.SetKeyName("no_available");
                filterDate.AddDate( 0, EnumFilterDate.GREATER );

                filterList.Add( filterDate );
            }

            filterList.Add( filterSimpleBsis );
            // Attached last, after filterSimpleBsis, as in GetFilter(string).
            filterList.AddSelectIn( sql, "bsis.id" );

            return filterList;
        }
        /// <summary>
        /// Radio behaviour for the without-date option. Ticking it unticks the other two and
        /// disables the editor. Unticking it while both others are off ticks it back, so clicking
        /// the ticked option leaves it ticked.
        /// </summary>
        private void CheckEditShowAll_CheckedChanged( object sender, EventArgs e ) {
            if( this.checkEditWithoutDate.Checked ) {

                // Unticking the others fires their handlers. Each finds this box ticked, so its
                // else branch does nothing and the cascade stops after one level.
                this.checkEditExpired.Checked = false;
                this.checkEditDateTo.Checked = false;
                this.dateEdit.Enabled = false;
            }
            else if( !this.checkEditDateTo.Checked && !this.checkEditExpired.Checked ) {
                this.checkEditWithoutDate.Checked = true;
            }
        }

        /// <summary>
        /// The only handler that enables the date editor. Trace: ticking due-by sets Expired false;
        /// its handler sees due-by ticked and stops. Then it sets WithoutDate false, with the same
        /// result.
        /// </summary>
        private void CheckEditDateTo_CheckedChanged( object sender, EventArgs e ) {
            if( this.checkEditDateTo.Checked ) {
                this.checkEditExpired.Checked = false;
                this.checkEditWithoutDate.Checked = false;
                this.dateEdit.Enabled = true;
            }
            else if( !this.checkEditWithoutDate.Checked && !this.checkEditExpired.Checked ) {
                // Re-ticks itself when the user tries to clear the only ticked option. The event
                // fires again, this time taking the first branch.
                this.checkEditDateTo.Checked = true;
            }
        }

        /// <summary>
        /// Same rule for the expired option. It disables the editor because this mode compares
        /// against Framework.GetBusinessTime, not the chosen day.
        /// </summary>
        private void CheckEditExpired_CheckedChanged( object sender, EventArgs e ) {
            if( this.checkEditExpired.Checked ) {
                this.checkEditDateTo.Checked = false;
                this.checkEditWithoutDate.Checked = false;
                this.dateEdit.Enabled = false;
            }
            else if( !this.checkEditWithoutDate.Checked && !this.checkEditDateTo.Checked ) {
                // Keeps at least one date option ticked. Without it, all three boxes could be off
                // and the builders would add no date block.
                this.checkEditExpired.Checked = true;
            }
        }

        #region IFilterComponent

        // As the other blocks without saved settings do.
        public IFilterComponentSettings GetUpdatedSettings()
        {
            // This block has no settings object, so callers get NotSupportedException and must not
            // ask it for saved settings.
            throw new NotSupportedException();
        }

        public void RestoreComponent(IFilterComponentSettings settings)
        {
            // Restoring throws as well. The block's ticks and date can't be saved or reloaded
            // through IFilterComponent.
            throw new NotSupportedException();
        }

        #endregion
    }
}
