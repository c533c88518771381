/*
 * Provides a filter block where the user picks a time window either relatively, from a date type
 * (Current, Previous or Last), a unit (Hour, Shift, Day, Week, Month, Quarter or Year) and a
 * count, or manually, by entering dates and times. GetDates turns the combo and spin selections
 * into the dateFrom and dateTo fields, FillDates writes them into the date and time editors, and
 * the GetFilter overloads read the time editors back to build FilterDate objects inside a
 * FilterList. While relative mode is selected, a timer refreshes the rolling Last windows. The
 * nested settings class saves and restores the selections, and can recompute a relative window on
 * its own from the saved enum values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Obvetor.ObraTix.Filters;
using System.Reflection;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using DevExpress.XtraEditors.DXErrorProvider;
using Obvetor.ObraTix.GUIFramework.Validators;

namespace Obvetor.ObraTix.GUIFramework.FilterBlocks
{
    public partial class DateFilterBlock : AbstractFilterBlock, ISimpleFilterComponent
    {
        /// <summary>
        /// Holds a DateFilterBlockValidationRule for each of the two date editors. ValidateDates
        /// runs it on the from editor only, and the ValidationMode property forwards to it.
        /// </summary>
        private DXValidationProvider validator;

        /// <summary>
        /// Only the GetFilterWithParams overload that puts the from and to bounds on two different
        /// keys copies this onto its filter; the other overloads never set it.
        /// </summary>
        private EnumFilterLogic filterLogic = EnumFilterLogic.AND;

        /// <summary>
        /// Key passed to SetKeyName by the single-key filter overloads. The two-key overloads take
        /// their keys as arguments and ignore this field.
        /// </summary>
        private string keyName = "Date";
        /// <summary>
        /// Passed to SetObjectSeparator on every FilterDate built in this class.
        /// </summary>
        private string separator = "'";
        /// <summary>
        /// When true, every filter overload compares with greater-or-equal and lower-or-equal; when
        /// false, with strict greater and lower.
        /// </summary>
        private bool includeDates = true;

        /// <summary>
        /// Working range produced by GetDates, or taken from saved settings in manual mode, then
        /// copied into the editors by FillDates. The filter overloads never read these fields; they
        /// read the time editors these fields feed.
        /// </summary>
        private DateTime dateFrom;
        private DateTime dateTo;
        /// <summary>
        /// When set, DateType texts come from ComboOnlyYearValueAttribute in both GetComboValue and
        /// GetFieldNameInEnumDateType, and outside incident mode SetupComponent offers only the
        /// Year range.
        /// </summary>
        private bool showOnlyYear;
        /// <summary>
        /// When set, Hour and Shift are left out of the range list, the time editors are not
        /// enabled in manual mode, and the filter overloads widen both bounds to whole days.
        /// </summary>
        private bool showOnlyDate;
        /// <summary>
        /// When set, SetupComponent leaves Year, Quarter and Month out of the range list.
        /// </summary>
        private bool incidentRegistryMode;


        /// <summary>
        /// Creates the child controls, attaches one validation rule to each date editor and resets
        /// the block through SetupComponent with its handlers invoked.
        /// </summary>
        public DateFilterBlock()
        {
            InitializeComponent();

            // Each rule gets a reference to this block rather than only to the editor it is
            // attached to.
            validator = new DXValidationProvider();
            validator.SetValidationRule(this.dateEditDateFrom, new DateFilterBlockValidationRule(this));
            validator.SetValidationRule(this.dateEditDateTo, new DateFilterBlockValidationRule(this));

            // The designer sets 1000 ms, so the interval becomes 30000 ms, one tick every 30
            // seconds. Disabling the timer here is not the final state: SetupComponent below runs
            // RadioGroupDateRange_SelectedIndexChanged, which enables it again because radio index
            // 0 is selected.
            this.ticker.Enabled = false;
            this.ticker.Interval = this.ticker.Interval * 30;

            SetupComponent();
        }

        #region Delegates

        /// <summary>
        /// Raised at the end of each GetDates run that gets past its null check, after the editors
        /// have been refilled. Manual edits of the date or time editors do not raise it.
        /// </summary>
        public event EventHandler ValueChanged;
        #endregion

        #region Properties

        public string KeyName
        {
            get { return keyName; }
            set { keyName = value; }
        }

        public string Separator
        {
            get { return separator; }
            set { separator = value; }
        }

        public bool IncludeDates
        {
            get { return includeDates; }
            set { includeDates = value; }
        }

        public EnumFilterLogic FilterLogic
        {
            get { return filterLogic; }
            set { filterLogic = value; }
        }
        
        /// <summary>
        /// false - default
        /// </summary>
        public bool ShowOnlyYear
        {
            get { return showOnlyYear;  }
            set
            {
                showOnlyYear = value;
                // The combos are rebuilt because both the DateType texts and the range list depend
                // on this flag. The handlers are run as well, so the dates are recomputed from the
                // new selections.
                SetupComponent();
            }
        }

        public bool IncidentRegistryMode
        {
            get { return incidentRegistryMode; }
            set 
            { 
                incidentRegistryMode = value;
                // Passing false rebuilds the range list without calling the change handlers
                // directly; dateFrom and dateTo are reset to the business time.
                SetupComponent(false);
            }
        }

        public bool ShowOnlyDate
        {
            get { return showOnlyDate; }
            // The setter only stores the flag. The range list and the editor states pick it up at
            // the next SetupComponent or ActualizeGUI, while the filter overloads read it on every
            // call.
            set { showOnlyDate = value; }
        }

        public DevExpress.XtraEditors.DXErrorProvider.ValidationMode ValidationMode
        {
            get { return validator.ValidationMode; }
            set { validator.ValidationMode = value; }
        }


        public override bool IsFilterActive
        {
            // Always reports an active filter, whatever the selection or mode.
            get { return true; }
        }

        #endregion

        public IFilterList GetFilter(string prefix)
        {
            // Same as GetFilterWithParams(prefix), which passes withDeleted as false.
            return GetFilterWithParams(prefix);
        }

        public IFilterList GetFilterWithParams(string prefix)
        {
            return GetFilterWithParams(prefix, false);
        }
        /// <summary>
        /// Builds a single FilterDate that carries both bounds on keyName and wraps it in a new
        /// FilterList.
        /// </summary>
        public IFilterList GetFilterWithParams(string prefix, bool withDeleted)
        {
            // Time is the value FillDates last wrote from dateFrom and dateTo, or what the user
            // typed in manual mode. The overloads below read the bounds in the same way.
            DateTime localTimeFrom = localTimeEditTimeFrom.Time;
            DateTime localTimeTo = localTimeEditTimeTo.Time;

            // Widens the bounds to whole days. A from of 14:30 becomes 00:00:00 of its day, a to
            // of 09:15 becomes 23:59:59 of its day, and both are marked Local.
            if (showOnlyDate)
            {
                localTimeFrom = new DateTime(localTimeFrom.Year, localTimeFrom.Month, localTimeFrom.Day, 0, 0, 0, DateTimeKind.Local);
                localTimeTo = new DateTime(localTimeTo.Year, localTimeTo.Month, localTimeTo.Day, 23, 59, 59, DateTimeKind.Local);
            }


            // One filter holds the from and to comparisons on the same key.
            FilterDate<DateTime> filter = new FilterDate<DateTime>();
            filter.CreateParameters = true;

            filter.Prefix = prefix;
            filter.SetObjectSeparator(separator);
            filter.SetKeyName(keyName);

            if (includeDates)
                filter.AddDate(localTimeFrom, EnumFilterDate.GREATER_AND_EQUALS, localTimeTo, EnumFilterDate.LOWER_AND_EQUALS);
            else
                filter.AddDate(localTimeFrom, EnumFilterDate.GREATER, localTimeTo, EnumFilterDate.LOWER);

            FilterList list = new FilterList();
            // withDeleted is handed to FilterList.Add together with the filter.
            list.Add(filter, withDeleted);
            
            return list;
        }

        /// <summary>
        /// Splits the window across two keys, with the from bound on keyName1 and the to bound on
        /// keyName2. The filter's combining logic is taken from FilterLogic.
        /// </summary>
        public IFilterList GetFilterWithParams(string prefix, string keyName1, string keyName2, bool withNull)
        {
            DateTime localTimeFrom = localTimeEditTimeFrom.Time;
            DateTime localTimeTo = localTimeEditTimeTo.Time;

            if (showOnlyDate)
            {
                localTimeFrom = new DateTime(localTimeFrom.Year, localTimeFrom.Month, localTimeFrom.Day, 0, 0, 0, DateTimeKind.Local);
                localTimeTo = new DateTime(localTimeTo.Year, localTimeTo.Month, localTimeTo.Day, 23, 59, 59, DateTimeKind.Local);
            }


            FilterDate<DateTime> filter = new FilterDate<DateTime>();
            filter.CreateParameters = true;
            // This is the only overload that copies FilterLogic onto its filter.
            filter.FilterLogic = filterLogic;

            filter.Prefix = prefix;
            filter.SetObjectSeparator(separator);

            // SetKeyName and AddDate calls alternate, so each bound is added right after the key
            // it belongs to.
            if (includeDates)
            {
                filter.SetKeyName(keyName1);
                filter.AddDate(localTimeFrom, EnumFilterDate.GREATER_AND_EQUALS, true);

                filter.SetKeyName(keyName2);
                filter.AddDate(localTimeTo, EnumFilterDate.LOWER_AND_EQUALS, true);
            }
            else
            {
                filter.SetKeyName(keyName1);
                filter.AddDate(localTimeFrom, EnumFilterDate.GREATER, true);

                filter.SetKeyName(keyName2);
                filter.AddDate(localTimeTo, EnumFilterDate.LOWER, true);
            }
            


            FilterList list = new FilterList();
            list.Add(filter);

            return list;
        }



        /// <summary>
        /// Builds two filters. filter1 puts the whole range on keyName1. filter2 uses OR logic,
        /// with a null check on keyName1 followed by the same range on keyName2.
        /// </summary>
        public IFilterList GetFilterWithParams(string prefix, string keyName1, string keyName2)
        {
            DateTime localTimeFrom = localTimeEditTimeFrom.Time;
            DateTime localTimeTo = localTimeEditTimeTo.Time;

            if (showOnlyDate)
            {
                localTimeFrom = new DateTime(localTimeFrom.Year, localTimeFrom.Month, localTimeFrom.Day, 0, 0, 0, DateTimeKind.Local);
                localTimeTo = new DateTime(localTimeTo.Year, localTimeTo.Month, localTimeTo.Day, 23, 59, 59, DateTimeKind.Local);
            }

            // filter1 carries the full range on keyName1 using the comparisons chosen by
            // IncludeDates.
            FilterDate<DateTime> filter1 = new FilterDate<DateTime>();
            filter1.CreateParameters = true;

            filter1.Prefix = prefix;
            filter1.SetObjectSeparator(separator);
            filter1.SetKeyName(keyName1);
            
            if (includeDates)
                filter1.AddDate(localTimeFrom, EnumFilterDate.GREATER_AND_EQUALS, localTimeTo, EnumFilterDate.LOWER_AND_EQUALS);
            else
                filter1.AddDate(localTimeFrom, EnumFilterDate.GREATER, localTimeTo, EnumFilterDate.LOWER);

            // filter2 starts on keyName1, so AddNullDate applies to that key before SetKeyName
            // switches to keyName2. Its FilterLogic is set to OR.
            FilterDate<DateTime> filter2 = new FilterDate<DateTime>();
            filter2.CreateParameters = true;

            filter2.Prefix = prefix;
            filter2.SetObjectSeparator(separator);
            filter2.SetKeyName(keyName1);
            filter2.FilterLogic = EnumFilterLogic.OR;

            // Both branches add the same null check; they differ only in whether the range
            // comparisons are inclusive.
            if (includeDates)
            {
                filter2.AddNullDate();
                filter2.SetKeyName(keyName2);
                filter2.AddDate(localTimeFrom, EnumFilterDate.GREATER_AND_EQUALS, localTimeTo, EnumFilterDate.LOWER_AND_EQUALS);
            }
            else
            {
                filter2.AddNullDate();
                filter2.SetKeyName(keyName2);
                filter2.AddDate(localTimeFrom, EnumFilterDate.GREATER, localTimeTo, EnumFilterDate.LOWER);
            }
            
            // The list's FilterLogic is set to AND between the two adds, and both filters are
            // added with withDeleted false.
            FilterList list = new FilterList();
            list.Add(filter1, false);
            list.FilterLogic = EnumFilterLogic.AND;
            list.Add(filter2, false);
            return list;
        }

        public override void Clear()
        {
            // Resets to the defaults, with the handlers run: relative mode, type Current, range
            // Day, count 1.
            SetupComponent();
        }

        public bool ValidateDates()
        {
            // Only the from editor is validated here; the rule on the to editor is not run by this
            // method.
            return validator.Validate(dateEditDateFrom);
        }

        public DateTime GetDateFrom()
        {
            // Returns the from time editor's value rather than the dateFrom field, so in manual
            // mode it reflects what the user entered.
            return localTimeEditTimeFrom.Time;
        }

        public DateTime GetDateTo()
        {
            return localTimeEditTimeTo.Time;
        }

        /// <summary>
        /// Selects a given type and range programmatically and computes the window once from that
        /// selection.
        /// </summary>
        public void SetupComponent(DateType type, DateRange range)
        {
            // Both combo handlers are detached, so setting the two selections does not run
            // GetDates once per combo. They are reattached at the end.
            this.comboBoxDateRange.SelectedIndexChanged -= this.ComboBoxDateRange_SelectedIndexChanged;
            this.comboBoxDateType.SelectedIndexChanged -= this.ComboBoxDateType_SelectedIndexChanged;
            
            // Repopulates the combos for the current flags and resets the fields, without calling
            // the handlers directly.
            SetupComponent(false);

            comboBoxDateType.SelectedItem = GetComboValue(type);
            comboBoxDateRange.SelectedItem = GetComboValue(range);

            // Shift is never kept together with Last. The type is switched to Previous, with its
            // handler detached while the switch happens.
            if (this.comboBoxDateRange.SelectedItem != null && this.comboBoxDateRange.SelectedItem.Equals(this.GetComboValue(DateRange.Shift)) &&
               this.comboBoxDateType.SelectedItem != null && this.comboBoxDateType.SelectedItem.Equals(this.GetComboValue(DateType.Last)))
            {
                this.comboBoxDateType.SelectedIndexChanged -= this.ComboBoxDateType_SelectedIndexChanged;
                this.comboBoxDateType.SelectedItem = this.GetComboValue(DateType.Previous);
                this.comboBoxDateType.SelectedIndexChanged += this.ComboBoxDateType_SelectedIndexChanged;
            }


            // GetDates computes the window and already calls FillDates itself. ActualizeGUI then
            // sets the enabled states for the radio mode, and FillDates writes the window into the
            // editors once more.
            GetDates();
            ActualizeGUI();
            FillDates();

            this.comboBoxDateRange.SelectedIndexChanged += this.ComboBoxDateRange_SelectedIndexChanged;
            this.comboBoxDateType.SelectedIndexChanged += this.ComboBoxDateType_SelectedIndexChanged;
        }


        public IFilterComponentSettings GetUpdatedSettings()
        {
            // Captures the current mode, selections, count and bounds for saving.
            DateFilterBlockSettings settings = new DateFilterBlockSettings(); 

            settings.RadioSelectedIndex = radioGroupDateRange.SelectedIndex;

            // The combos hold display texts, so these are mapped back to enum field names and
            // parsed. Both combos need a selection for this to work.
            DateType typ = (DateType)Enum.Parse(typeof(DateType), GetFieldNameInEnumDateType(comboBoxDateType.SelectedItem.ToString()));
            DateRange rng = (DateRange)Enum.Parse(typeof(DateRange), GetFieldNameInEnumDateRange(comboBoxDateRange.SelectedItem.ToString()));
            
            // Enum values are stored as ints; RestoreComponent casts them back to DateType and
            // DateRange.
            settings.ComboDateTypeSelected = (int)typ;
            settings.ComboDateRangeSelected = (int)rng;
            settings.SpinEditCount = (int)spinEditCount.Value;
            // Stores the time editors' values. When the saved radio index is 0, the settings class
            // recomputes these bounds whenever they are read, so the stored values only matter in
            // manual mode.
            settings.DateTimeFrom = this.GetDateFrom();
            settings.DateTimeTo = this.GetDateTo();          
            
            return settings;
        }

        public void RestoreComponent(IFilterComponentSettings settings)
        {
            // Any other settings type, and null, is ignored and the block is left unchanged.
            if (settings != null && settings is DateFilterBlockSettings)
            {
                // All four handlers are detached so that the restore steps below do not each
                // recompute the dates. The same four are reattached at the end.
                this.radioGroupDateRange.SelectedIndexChanged -= this.RadioGroupDateRange_SelectedIndexChanged;
                this.comboBoxDateRange.SelectedIndexChanged -= this.ComboBoxDateRange_SelectedIndexChanged;
                this.comboBoxDateType.SelectedIndexChanged -= this.ComboBoxDateType_SelectedIndexChanged;
                this.spinEditCount.EditValueChanged -= this.SpinEditCount_EditValueChanged;
                
                DateFilterBlockSettings ageSettings = (DateFilterBlockSettings)settings;

                // Repopulates the combos for the current flags before the saved texts are selected
                // in them.
                SetupComponent(false);

                this.radioGroupDateRange.SelectedIndex = ageSettings.RadioSelectedIndex;

                // The saved enum values are turned back into their display texts.
                comboBoxDateType.SelectedItem = GetComboValue((DateType)ageSettings.ComboDateTypeSelected);
                // The saved ints are cast back to DateType and DateRange and turned into their
                // display texts.
                comboBoxDateRange.SelectedItem = GetComboValue((DateRange)ageSettings.ComboDateRangeSelected);
                // Saved count. It only affects the result when relative mode is restored.
                this.spinEditCount.EditValue = ageSettings.SpinEditCount;

                // The same Shift/Last rule as in the combo handlers: a saved Last with Shift comes
                // back as Previous.
                if (this.comboBoxDateRange.SelectedItem != null && this.comboBoxDateRange.SelectedItem.Equals(this.GetComboValue(DateRange.Shift)) &&
                this.comboBoxDateType.SelectedItem != null && this.comboBoxDateType.SelectedItem.Equals(this.GetComboValue(DateType.Last)))
                {
                    this.comboBoxDateType.SelectedIndexChanged -= this.ComboBoxDateType_SelectedIndexChanged;
                    this.comboBoxDateType.SelectedItem = this.GetComboValue(DateType.Previous);
                    this.comboBoxDateType.SelectedIndexChanged += this.ComboBoxDateType_SelectedIndexChanged;
                }

                // Relative mode recomputes the window at the time of the restore, not the time of
                // saving. Manual mode takes the saved bounds; since the radio index is not 0
                // there, the getters return the stored values without recomputing.
                if (ageSettings.RadioSelectedIndex == 0)
                    GetDates();
                else
                {
                    this.dateFrom = ageSettings.DateTimeFrom;
                    this.dateTo = ageSettings.DateTimeTo;
                }

                // ActualizeGUI sets the enabled states for the restored mode, FillDates shows the
                // window, and the timer runs only in relative mode.
                ActualizeGUI();
                FillDates();
                this.ticker.Enabled = radioGroupDateRange.SelectedIndex == 0;

                this.radioGroupDateRange.SelectedIndexChanged += this.RadioGroupDateRange_SelectedIndexChanged;
                this.comboBoxDateRange.SelectedIndexChanged += this.ComboBoxDateRange_SelectedIndexChanged;
                this.comboBoxDateType.SelectedIndexChanged += this.ComboBoxDateType_SelectedIndexChanged;
                this.spinEditCount.EditValueChanged += this.SpinEditCount_EditValueChanged;
            }
        }

        public override List<Control> GetIgnoredControls()
        {
            // A new list holding the two combo boxes is built on each call.
            return new List<Control>() { this.comboBoxDateRange, this.comboBoxDateType };
        }

        /// <summary>
        /// Resets fields, mode and both combo lists from the current flags. With invokeEvents true,
        /// each step's change handler is also called directly.
        /// </summary>
        private void SetupComponent(bool invokeEvents)
        {
            // Both bounds start at the current business time; GetDates replaces them once a range
            // is selected.
            this.dateFrom = Framework.GetBusinessTime();
            this.dateTo = Framework.GetBusinessTime();

            // Relative mode is selected first. With invokeEvents true, the radio handler updates
            // the enabled states, recomputes the dates and sets the timer.
            radioGroupDateRange.SelectedIndex = 0;
            if (invokeEvents)
                RadioGroupDateRange_SelectedIndexChanged(this, EventArgs.Empty);

            // Adds the DateType items in the order Enum.GetNames returns, each as its combo text.
            // With ShowOnlyYear set, the year-specific attribute text is used instead.
            Type enTyp = typeof(DateType);
            this.comboBoxDateType.Properties.Items.Clear();
            foreach (string aen in Enum.GetNames(enTyp))
            {
                DateType aw = (DateType)Enum.Parse(enTyp, aen);
                comboBoxDateType.Properties.Items.Add(GetComboValue(aw));
            }
            // Current is the default type.
            comboBoxDateType.SelectedItem = GetComboValue(DateType.Current);
            if (invokeEvents)
                ComboBoxDateType_SelectedIndexChanged(this, EventArgs.Empty);

            Type enRng = typeof(DateRange);
            comboBoxDateRange.Properties.Items.Clear();
            // Range list rules: incident mode drops Year, Quarter and Month, and ShowOnlyDate
            // additionally drops Hour and Shift. Example: incident mode with ShowOnlyDate leaves
            // Day and Week out of the units that GetDates handles.
            if (IncidentRegistryMode)
            {
                foreach (string aen in Enum.GetNames(enRng))
                {
                    DateRange aw = (DateRange)Enum.Parse(enRng, aen);
                    if (aw != DateRange.Year && aw != DateRange.Quarter && aw != DateRange.Month)
                    {
                        if (showOnlyDate)
                        {
                            if (aw != DateRange.Hour && aw != DateRange.Shift)
                            {
                                comboBoxDateRange.Properties.Items.Add(GetComboValue(aw));
                            }
                        }
                        else
                        {
                            comboBoxDateRange.Properties.Items.Add(GetComboValue(aw));
                        }
                    }
                }
            }
            else 
            {
                // Outside incident mode, ShowOnlyYear limits the list to Year. Otherwise every
                // value is offered, apart from Hour and Shift when ShowOnlyDate is set.
                if (showOnlyYear)
                {
                    comboBoxDateRange.Properties.Items.Add(GetComboValue(DateRange.Year));
                }
                else
                {
                    foreach (string aen in Enum.GetNames(enRng))
                    {
                        DateRange aw = (DateRange)Enum.Parse(enRng, aen);
                        if (showOnlyDate)
                        {
                            if (aw != DateRange.Hour && aw != DateRange.Shift)
                            {
                                comboBoxDateRange.Properties.Items.Add(GetComboValue(aw));
                            }
                        }
                        else
                        {
                            comboBoxDateRange.Properties.Items.Add(GetComboValue(aw));
                        }
                    }
                }
            }

            // Day is the default range.
            comboBoxDateRange.SelectedItem = GetComboValue(DateRange.Day);
            if (invokeEvents)
                ComboBoxDateRange_SelectedIndexChanged(this, EventArgs.Empty);

            // The count returns to 1, which is the spin editor's minimum in the designer.
            spinEditCount.Value = 1;
        }

        /// <summary>
        /// Resets with the handlers invoked. The constructor, Clear and the ShowOnlyYear setter use
        /// this.
        /// </summary>
        private void SetupComponent()
        {
            SetupComponent(true);
        }

        /// <summary>
        /// Turns the combo selections and count into dateFrom and dateTo, then refreshes the
        /// editors and raises ValueChanged.
        /// </summary>
        private void GetDates()
        {
            // Nothing is computed while no range is selected, and ValueChanged is not raised in
            // that case.
            if (this.comboBoxDateRange.SelectedItem == null)
                return;

            // Combo texts are mapped back to enum names. The count comes from the spin editor,
            // which the designer limits to 1 through 2000.
            DateType typ = (DateType)Enum.Parse(typeof(DateType), GetFieldNameInEnumDateType(comboBoxDateType.SelectedItem.ToString()));
            DateRange rng = (DateRange)Enum.Parse(typeof(DateRange), GetFieldNameInEnumDateRange(comboBoxDateRange.SelectedItem.ToString()));
            int count = (int)spinEditCount.Value;

            // Current covers the unit that contains now. Previous covers count whole units that
            // end just before the current unit starts. Last covers count units that roll with the
            // clock and end around now.
            switch (typ)
            {
                case DateType.Current:
                    switch (rng)
                    {
                        // Example at 14:37: from 14:00:00, to 14:59:59.999.
                        case DateRange.Hour: 
                            {
                                DateTime dt = Framework.GetBusinessTime();
                                dateFrom = new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, 0, 0);
                                dateTo = dateFrom.AddHours(1).AddMilliseconds(-1);
                                break;
                            }
                        case DateRange.Shift: 
                            {
                                // The shift start comes from the ouShiftStartTime system
                                // parameter, or 08:00 when the parameter is absent. Only its time
                                // of day is used, placed on today's date.
                                SystemParameter<DateTime> param = Framework.SystemParameters.GetParameter<DateTime>(SystemParameterKind.ouShiftStartTime);
                                DateTime now = Framework.GetBusinessTime();

                                if (param == null)
                                    dateFrom = new DateTime(now.Year, now.Month, now.Day, 8, 0, 0);
                                else
                                    dateFrom = new DateTime(now.Year, now.Month, now.Day, param.Value.Hour, param.Value.Minute, param.Value.Second);

                                // Under FourShifts12_24, shifts last 12 hours. Example with start
                                // 08:00: at 22:00 the offset is 14 h, so from moves to 20:00 and
                                // to is 07:59:59.999 the next day. At 03:00 the offset is -5 h, so
                                // from is 20:00 the day before.
                                if (Framework.LoggedUser.OU.PSPData.ShiftSystemId.Value == (long)ShiftSystems.FourShifts12_24)
                                {
                                    if ((now - dateFrom).TotalHours > 12)
                                        dateFrom = dateFrom.AddHours(12);
                                    else  if ((now - dateFrom).TotalHours < 0)
                                    {
                                        if ((now - dateFrom).TotalHours >= -12)
                                            dateFrom = dateFrom.AddHours(-12);
                                        else if ((now - dateFrom).TotalHours < -12)
                                            dateFrom = dateFrom.AddHours(-24);
                                    }

                                    dateTo = dateFrom.AddHours(12).AddMilliseconds(-1);
                                }
                                else
                                {
                                    // Otherwise a shift lasts 24 hours and starts the day before
                                    // when the current hour is earlier than the start hour; only
                                    // hours are compared. Example with start 08:00 at 05:00: from
                                    // 08:00 yesterday, to 07:59:59.999 today.
                                    if (now.Hour < dateFrom.Hour)
                                        dateFrom = dateFrom.AddDays(-1);

                                    dateTo = dateFrom.AddHours(24).AddMilliseconds(-1);
                                }

                                break;
                            }
                        case DateRange.Day:
                            {
                                DateTime dt = Framework.GetBusinessTime(); 
                                dateFrom = new DateTime(dt.Year, dt.Month, dt.Day, 0, 0, 0);
                                dateTo = dateFrom.AddDays(1).AddMilliseconds(-1);
                                break;
                            }
                        // GetStartOfWeekDiff moves back to Monday, so the window runs from Monday
                        // 00:00 to Sunday 23:59:59.999.
                        case DateRange.Week: 
                            {
                                DateTime dt = Framework.GetBusinessTime(); 
                                dateFrom = dt.Date.AddDays(GetStartOfWeekDiff(dt));
                                dateTo = dateFrom.Date.AddDays(7).AddMilliseconds(-1);
                                break;
                            }
                        case DateRange.Month: 
                            {
                                DateTime dt = Framework.GetBusinessTime();
                                dateFrom = new DateTime(dt.Year, dt.Month, 1, 0, 0, 0);
                                dateTo = dateFrom.AddMonths(1).AddMilliseconds(-1);
                                break;
                            }
                        // Example in May: GetQuarterStart gives April, so the window runs from the
                        // start of April to the end of June.
                        case DateRange.Quarter: 
                            {
                                DateTime dt = Framework.GetBusinessTime(); 
                                dateFrom = new DateTime(dt.Year, GetQuarterStart(dt).Month, 1, 0, 0, 0, 0);
                                dateTo = dateFrom.Date.AddMonths(3).AddMilliseconds(-1);
                                break;
                            }
                        case DateRange.Year: 
                            {
                                DateTime dt = Framework.GetBusinessTime();
                                dateFrom = new DateTime(dt.Year, 1, 1, 0, 0, 0, 0);
                                dateTo = dateFrom.AddYears(1).AddMilliseconds(-1);
                                break;
                            }
                    }
                    break;
                case DateType.Previous:
                    switch (rng)
                    {
                        // Example at 14:37 with count 2: from 12:00:00 to 13:59:59.999, the two
                        // whole hours before the current one.
                        case DateRange.Hour: 
                            {
                                DateTime dt = Framework.GetBusinessTime();
                                DateTime dtemp = dt.AddHours(0 - count);
                                dateFrom = new DateTime(dtemp.Date.Year, dtemp.Month, dtemp.Day, dtemp.Hour, 0, 0);
                                dateTo = dateFrom.AddHours((double)count).AddMilliseconds(-1);
                                break;
                            }
                        // dateTo starts at today's shift start time and is moved to the last
                        // millisecond before the most recent shift boundary. dateFrom then lies
                        // count shifts earlier, plus one millisecond.
                        case DateRange.Shift: 
                            {
                                SystemParameter<DateTime> param = Framework.SystemParameters.GetParameter<DateTime>(SystemParameterKind.ouShiftStartTime);
                                DateTime now = Framework.GetBusinessTime();

                                if (param == null)
                                    dateTo = new DateTime(now.Year, now.Month, now.Day, 8, 0, 0);
                                else
                                    dateTo = new DateTime(now.Year, now.Month, now.Day, param.Value.Hour, param.Value.Minute, param.Value.Second);

                                if (Framework.LoggedUser.OU.PSPData.ShiftSystemId.Value == (long)ShiftSystems.FourShifts12_24)
                                {
                                    // Example with start 08:00, count 3, at 22:00: to is
                                    // 19:59:59.999, and from is 08:00 the day before, which spans
                                    // three 12-hour shifts.
                                    if ((now - dateTo).TotalHours > 12)
                                        dateTo = dateTo.AddHours(12).AddMilliseconds(-1);
                                    else if ((now - dateTo).TotalHours < 0 && (now - dateTo).TotalHours >= -12)
                                        dateTo = dateTo.AddHours(-12).AddMilliseconds(-1);
                                    else if ((now - dateTo).TotalHours < -12)
                                        dateTo = dateTo.AddHours(-24).AddMilliseconds(-1);
                                    else
                                        dateTo = dateTo.AddMilliseconds(-1);

                                    dateFrom = dateTo.AddHours((0 - count) * 12).AddMilliseconds(1);
                                }
                                else
                                {
                                    // Example with start 08:00 and count 2 at 10:00: to is
                                    // 07:59:59.999 today and from is 08:00 two days earlier.
                                    if (now.Hour < dateTo.Hour)
                                        dateTo = dateTo.AddDays(-1).AddMilliseconds(-1);
                                    else
                                        dateTo = dateTo.AddMilliseconds(-1);

                                    dateFrom = dateTo.AddDays(0 - count).AddMilliseconds(1);
                                }
                                break;
                            }
                        // Example on the 15th with count 2: from the 13th 00:00 to the 14th
                        // 23:59:59.999.
                        case DateRange.Day: 
                            {
                                dateFrom = Framework.GetBusinessTime().AddDays(0 - count).Date; 
                                dateTo = dateFrom.AddDays(count).AddMilliseconds(-1);
                                break;
                            }
                        case DateRange.Week: 
                            {
                                // from is the Monday count weeks before this week's Monday, and to
                                // is the last millisecond before this week's Monday. On a
                                // Wednesday with count 1, that is last Monday 00:00 to last Sunday
                                // 23:59:59.999.
                                dateFrom = Framework.GetBusinessTime().Date.AddDays(0 - 7 * count + GetStartOfWeekDiff(Framework.GetBusinessTime()));
                                dateTo = Framework.GetBusinessTime().Date.AddDays(GetStartOfWeekDiff(Framework.GetBusinessTime())).AddMilliseconds(-1);
                                break;
                            }
                        case DateRange.Month: 
                            {
                                // Year and month both come from now minus count months, with day
                                // 1, and to ends just before the current month. Example in May
                                // with count 2: from the start of March to the end of April. In
                                // January with count 1: December of the previous year.
                                DateTime dt = Framework.GetBusinessTime();
                                dt = dt.AddMonths(0 - count);
                                dateFrom = new DateTime(dt.Year, Framework.GetBusinessTime().Date.AddMonths(0 - count).Month, 1);
                                dt = new DateTime(Framework.GetBusinessTime().Year, Framework.GetBusinessTime().Date.Month, 1);
                                dateTo = dt.AddMilliseconds(-1);
                                break;
                            }
                        // GetQuarterStart gives the current quarter's first month, and from goes
                        // back 3 * count months from there. Example in May with count 1: the
                        // quarter starts in April, so the window runs from January to the end of
                        // March.
                        case DateRange.Quarter:
                            DateTime dtDate = GetQuarterStart(Framework.GetBusinessTime());
                            DateTime dtt = dtDate.AddMonths(0 - 3 * count);
                            dateFrom = new DateTime(dtt.Year, dtDate.AddMonths(0 - 3 * count).Month, 1);
                            dtt = new DateTime(dtDate.Year, dtDate.Month, 1);
                            dateTo = dtt.AddMilliseconds(-1);
                            break;
                        // Example with count 2: from the start of the year two years back to the
                        // last millisecond of last year.
                        case DateRange.Year: 
                            {
                                DateTime dt = Framework.GetBusinessTime().Date.AddYears(0 - count);
                                dateFrom = new DateTime(dt.Year, 1, 1);
                                dt = new DateTime(Framework.GetBusinessTime().Year, 1, 1);
                                dateTo = dt.AddMilliseconds(-1);
                                break;
                            }
                    }
                    break;
                case DateType.Last:
                    switch (rng)
                    {
                        // Last windows move with the clock. Example at 14:37:25 with count 2: from
                        // 12:37:00, with the seconds dropped, to 14:36:59.999.
                        case DateRange.Hour: 
                            {
                                DateTime dt = Framework.GetBusinessTime();
                                DateTime dtemp = dt.AddHours(0 - count);
                                dateFrom = new DateTime(dtemp.Year, dtemp.Month, dtemp.Day, dtemp.Hour, dtemp.Minute, 0);
                                dateTo = dateFrom.AddHours((double)count).AddMilliseconds(-1);
                                break;
                            }
                        // Computes the same window as Previous with Shift; the combo handlers also
                        // switch this pair to Previous.
                        case DateRange.Shift: 
                            {
                                SystemParameter<DateTime> param = Framework.SystemParameters.GetParameter<DateTime>(SystemParameterKind.ouShiftStartTime);
                                DateTime now = Framework.GetBusinessTime();

                                if (param == null)
                                    dateTo = new DateTime(now.Year, now.Month, now.Day, 8, 0, 0);
                                else
                                    dateTo = new DateTime(now.Year, now.Month, now.Day, param.Value.Hour, param.Value.Minute, param.Value.Second);

                                if (Framework.LoggedUser.OU.PSPData.ShiftSystemId.Value == (long)ShiftSystems.FourShifts12_24)
                                {
                                    if ((now - dateTo).TotalHours > 12)
                                        dateTo = dateTo.AddHours(12).AddMilliseconds(-1);
                                    else if ((now - dateTo).TotalHours < 0 && (now - dateTo).TotalHours >= -12)
                                        dateTo = dateTo.AddHours(-12).AddMilliseconds(-1);
                                    else if ((now - dateTo).TotalHours < -12)
                                        dateTo = dateTo.AddHours(-24).AddMilliseconds(-1);
                                    else
                                        dateTo = dateTo.AddMilliseconds(-1);

                                    dateFrom = dateTo.AddHours((0 - count) * 12).AddMilliseconds(1);
                                }
                                else
                                {
                                    if (now.Hour < dateTo.Hour)
                                        dateTo = dateTo.AddDays(-1).AddMilliseconds(-1);
                                    else
                                        dateTo = dateTo.AddMilliseconds(-1);
                                    dateFrom = dateTo.AddDays(0 - count).AddMilliseconds(1);
                                }

                                break;
                            }
                        // Example at 14:37 with count 3: from the same minute three days ago to
                        // one millisecond before that minute today.
                        case DateRange.Day: 
                            {
                                DateTime dt = Framework.GetBusinessTime();
                                DateTime dtemp = dt.AddDays(0 - count);
                                dateFrom = new DateTime(dtemp.Year, dtemp.Month, dtemp.Day, dtemp.Hour, dtemp.Minute, 0);
                                dateTo = dateFrom.AddDays((double)count).AddMilliseconds(-1);
                                break;
                            }
                        case DateRange.Week: 
                            {
                                DateTime dt = Framework.GetBusinessTime();
                                DateTime dtemp = dt.AddDays(0 - 7 * count);
                                dateFrom = new DateTime(dtemp.Year, dtemp.Month, dtemp.Day, dtemp.Hour, dtemp.Minute, 0);
                                dateTo = dateFrom.AddDays((double)(7 * count)).AddMilliseconds(-1);
                                break;
                            }
                        // AddMonths keeps the day of month and clamps it to the target month's
                        // length, so a 31st moved into a 30-day month becomes the 30th.
                        case DateRange.Month: 
                            {
                                DateTime dt = Framework.GetBusinessTime();
                                DateTime dtemp = dt.AddMonths(0 - count);
                                dateFrom = new DateTime(dtemp.Year, dtemp.Month, dtemp.Day, dtemp.Hour, dtemp.Minute, 0);
                                dateTo = dateFrom.AddMonths(count).AddMilliseconds(-1);
                                break;
                            }
                        case DateRange.Quarter: 
                            {
                                DateTime dt = Framework.GetBusinessTime();
                                DateTime dtemp = dt.AddMonths(0 - 3 * count);
                                dateFrom = new DateTime(dtemp.Year, dtemp.Month, dtemp.Day, dtemp.Hour, dtemp.Minute, 0);
                                dateTo = dateFrom.AddMonths(3 * count).AddMilliseconds(-1);
                                break;
                            }
                        case DateRange.Year: 
                            {
                                DateTime dt = Framework.GetBusinessTime();
                                DateTime dtemp = dt.AddYears(0 - count);
                                dateFrom = new DateTime(dtemp.Year, dtemp.Month, dtemp.Day, dtemp.Hour, dtemp.Minute, 0);
                                dateTo = dateFrom.AddYears(count).AddMilliseconds(-1);
                                break;
                            }
                    }
                    break;
            }

            // Runs after every computation that gets past the null check, timer ticks included.
            FillDates();

            if (this.ValueChanged != null)
                this.ValueChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// The date editors get only the day part, while the time editors get the full value; the
        /// filter overloads and GetDateFrom/GetDateTo read the time editors.
        /// </summary>
        private void FillDates()
        {
            //DateFrom
            dateEditDateFrom.DateTime = dateFrom.Date;
            localTimeEditTimeFrom.Time = dateFrom;

            //DateTo
            dateEditDateTo.DateTime = dateTo.Date;
            localTimeEditTimeTo.Time = dateTo;
        }

        /// <summary>
        /// Maps any month to the first month of its quarter, e.g. May (5) to April (4), and returns
        /// the first day of that month in the same year, with the time of day dropped.
        /// </summary>
        private DateTime GetQuarterStart(DateTime date)
        {
            int month = 1;
            switch (date.Month)
            {
                case 1:
                case 4:
                case 7:
                case 10: month = date.Month; break;
                case 2:
                case 5:
                case 8:
                case 11: month = date.Month - 1; break;
                case 3:
                case 6:
                case 9:
                case 12: month = date.Month - 2; break;
            }
            return new DateTime(date.Year, month, 1);
        }

        /// <summary>
        /// Returns the day offset to this week's Monday. A Wednesday gives -2. A
        /// Sunday (DayOfWeek 0) gives -6, which points to the Monday before it.
        /// </summary>
        private int GetStartOfWeekDiff(DateTime date)
        {
            // Monday gives (1 + 6) % 7 = 0, so there is no shift; Saturday gives (6 + 6) % 7 = 5,
            // which returns -5.
            return 0 - ((int)date.DayOfWeek + 6) % 7;
        }


        /// <summary>
        /// Reads the display text from an attribute on the enum field. DateType uses
        /// ComboOnlyYearValueAttribute while ShowOnlyYear is set; every other case uses
        /// ComboValueAttribute. A field without the attribute yields null.
        /// </summary>
        private string GetComboValue(Enum value)
        {
            FieldInfo fi = value.GetType().GetField(value.ToString());

            if (this.showOnlyYear && value.GetType() == typeof(DateType))
            {
                ComboOnlyYearValueAttribute[] attributes = fi.GetCustomAttributes(typeof(ComboOnlyYearValueAttribute), false) as ComboOnlyYearValueAttribute[];

                if (attributes.Length == 0)
                    return null;

                return attributes[0].ComboOnlyYearValue;
            }
            else
            {
                ComboValueAttribute[] attributes = fi.GetCustomAttributes(typeof(ComboValueAttribute), false) as ComboValueAttribute[];

                if (attributes.Length == 0)
                    return null;

                return attributes[0].ComboValue;
            }
        }

        #region Get Field Name In Enum
        /// <summary>
        /// Reverse of GetComboValue for DateRange: returns the name of the field whose ComboValue
        /// equals the text. An unmatched text returns an empty string, which Enum.Parse at the
        /// callers rejects with an ArgumentException.
        /// </summary>
        private string GetFieldNameInEnumDateRange(string description)
        {
            var name = string.Empty;
            FieldInfo[] info = typeof(DateRange).GetFields();
            for (int i = 0; i < info.Length; i++)
            {
                ComboValueAttribute[] attributes = info[i].GetCustomAttributes(typeof(ComboValueAttribute), false) as ComboValueAttribute[];

                if (attributes.Length > 0 &&
                    attributes[0].ComboValue == description)
                {
                    return info[i].Name;
                }
            }
            return name;
        }
        /// <summary>
        /// Reverse lookup for DateType that chooses the attribute the same way GetComboValue does.
        /// The combo texts therefore have to be written and read under the same ShowOnlyYear value.
        /// </summary>
        private string GetFieldNameInEnumDateType(string description)
        {
            var name = string.Empty;
            FieldInfo[] info = typeof(DateType).GetFields();

            if (this.showOnlyYear)
            {
                for (int i = 0; i < info.Length; i++)
                {
                    ComboOnlyYearValueAttribute[] attributes = info[i].GetCustomAttributes(typeof(ComboOnlyYearValueAttribute), false) as ComboOnlyYearValueAttribute[];

                    if (attributes.Length > 0 && attributes[0].ComboOnlyYearValue == description)
                    {
                        return info[i].Name;
                    }
                }
            }
            else
            {
                for (int i = 0; i < info.Length; i++)
                {
                    ComboValueAttribute[] attributes = info[i].GetCustomAttributes(typeof(ComboValueAttribute), false) as ComboValueAttribute[];

                    if (attributes.Length > 0 && attributes[0].ComboValue == description)
                    {
                        return info[i].Name;
                    }
                }
            }

            return name;
        }
        #endregion


        private void DateFilterBlock_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Switches between relative mode (0) and manual mode (1). GetDates runs in both cases, so
        /// switching to manual mode starts editing from the last relative window. The timer runs
        /// only in relative mode.
        /// </summary>
        private void RadioGroupDateRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            ActualizeGUI();
            GetDates();
            this.ticker.Enabled = radioGroupDateRange.SelectedIndex == 0;
        }

        /// <summary>
        /// Index 0 enables the type combo, lets the helpers decide on the range combo and the
        /// count, and disables all four editors. Any other index does the reverse; the time editors
        /// are only enabled when ShowOnlyDate is off and are not disabled here when it is on.
        /// </summary>
        private void ActualizeGUI()
        {
            if (radioGroupDateRange.SelectedIndex == 0)
            {
                comboBoxDateType.Enabled = true;
                SetComboDateRangeEnabled();
                SetSpinEditEnabled();

                dateEditDateFrom.Enabled = false;
                dateEditDateTo.Enabled = false;
                localTimeEditTimeFrom.Enabled = false;
                localTimeEditTimeTo.Enabled = false;
            }
            else
            {
                comboBoxDateType.Enabled = false;
                comboBoxDateRange.Enabled = false;
                spinEditCount.Enabled = false;

                dateEditDateFrom.Enabled = true;
                dateEditDateTo.Enabled = true;

                if (!showOnlyDate)
                {
                    localTimeEditTimeFrom.Enabled = true;
                    localTimeEditTimeTo.Enabled = true;
                }
            }
        }

        /// <summary>
        /// On a type change, updates the range combo's enabled state, applies the Shift/Last rule,
        /// updates the count editor and recomputes.
        /// </summary>
        private void ComboBoxDateType_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetComboDateRangeEnabled();

            // Last cannot be combined with Shift. The type is switched to Previous with this
            // handler detached, so the switch does not re-enter it.
            if (this.comboBoxDateRange.SelectedItem != null && this.comboBoxDateRange.SelectedItem.Equals(this.GetComboValue(DateRange.Shift)) &&
                this.comboBoxDateType.SelectedItem != null && this.comboBoxDateType.SelectedItem.Equals(this.GetComboValue(DateType.Last)))
            {
                this.comboBoxDateType.SelectedIndexChanged -= this.ComboBoxDateType_SelectedIndexChanged;
                this.comboBoxDateType.SelectedItem = this.GetComboValue(DateType.Previous);
                this.comboBoxDateType.SelectedIndexChanged += this.ComboBoxDateType_SelectedIndexChanged;
            }

            SetSpinEditEnabled();
            GetDates();
        }

        private void ComboBoxDateRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A range change applies the same rule, so picking Shift while the type is Last turns
            // the type into Previous.
            if (this.comboBoxDateRange.SelectedItem != null && this.comboBoxDateRange.SelectedItem.Equals(this.GetComboValue(DateRange.Shift)) &&
                this.comboBoxDateType.SelectedItem != null && this.comboBoxDateType.SelectedItem.Equals(this.GetComboValue(DateType.Last)))
            {
                this.comboBoxDateType.SelectedIndexChanged -= this.ComboBoxDateType_SelectedIndexChanged;
                this.comboBoxDateType.SelectedItem = this.GetComboValue(DateType.Previous);
                this.comboBoxDateType.SelectedIndexChanged += this.ComboBoxDateType_SelectedIndexChanged;
            }

            SetSpinEditEnabled();
            GetDates();
        }

        private void SpinEditCount_EditValueChanged(object sender, EventArgs e)
        {
            // Every count change recomputes, including while Current is selected and the count has
            // no effect on the window.
            GetDates();
        }

        private void SetComboDateRangeEnabled()
        {
            // The range combo is enabled as soon as any type is selected.
            if (comboBoxDateType.SelectedIndex > -1)
                comboBoxDateRange.Enabled = true;
            else
                comboBoxDateRange.Enabled = false;
        }

        private void SetSpinEditEnabled()
        {
            // The count is only used by Previous and Last, so it is disabled for Current and while
            // either combo has no selection.
            if (comboBoxDateType.SelectedItem != null && comboBoxDateRange.SelectedIndex > -1)
            {
                DateType typ = (DateType)Enum.Parse(typeof(DateType), GetFieldNameInEnumDateType(comboBoxDateType.SelectedItem.ToString()));
                if (typ == DateType.Current)
                    spinEditCount.Enabled = false;
                else
                    spinEditCount.Enabled = true;
            }
            else
                spinEditCount.Enabled = false;
        }

        private void LocalTimeEditTimeFrom_EditValueChanged(object sender, EventArgs e)
        {
            // In manual mode only: if from is later than to, to is pulled forward. Both the to
            // date editor and the to time editor take the from value, e.g. from 10:00 and to 09:00
            // on the same day gives to 10:00.
            if (radioGroupDateRange.SelectedIndex == 1)
            {
                if (localTimeEditTimeFrom.Time.CompareTo(localTimeEditTimeTo.Time) > 0)
                {
                    this.dateEditDateTo.DateTime = localTimeEditTimeFrom.Time;
                    this.localTimeEditTimeTo.Time = localTimeEditTimeFrom.Time;
                }
            }
        }

        private void LocalTimeEditTimeTo_EditValueChanged(object sender, EventArgs e)
        {
            // The same correction applies when to is edited: an earlier to is reset to the from
            // value, and from is not moved back.
            if (radioGroupDateRange.SelectedIndex == 1)
            {
                if (localTimeEditTimeFrom.Time.CompareTo(localTimeEditTimeTo.Time) > 0)
                {
                    this.dateEditDateTo.DateTime = localTimeEditTimeFrom.Time;
                    this.localTimeEditTimeTo.Time = localTimeEditTimeFrom.Time;
                }
            }
        }

        private void Ticker_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first and restarted below only while relative mode is still
            // selected.
            this.ticker.Stop();
            if (this.comboBoxDateType.SelectedItem != null)
            {
                // Only Last windows are recomputed, since they move with the clock; Current and
                // Previous windows stay as they are until a selection changes.
                DateType typ = (DateType)Enum.Parse(typeof(DateType), GetFieldNameInEnumDateType(comboBoxDateType.SelectedItem.ToString()));
                if (typ == DateType.Last)
                {
                    GetDates();
                }
            }

            if (radioGroupDateRange.SelectedIndex == 0)
            {
                this.ticker.Start();
            }
        }

        /// <summary>
        /// Stores the selections as plain ints and dates. In relative mode it recomputes the window
        /// itself, with its own version of the control's date logic that uses no controls.
        /// </summary>
        public class DateFilterBlockSettings : IFilterComponentSettings
        {
            private int radioSelectedIndex;
            private int comboDateTypeSelected;
            private int comboDateRangeSelected;
            private int spinEditCount;
            /// <summary>
            /// Both bounds default to the business time at the moment the object is created.
            /// </summary>
            private DateTime dateTimeFrom = Framework.GetBusinessTime();
            private DateTime dateTimeTo = Framework.GetBusinessTime();

            /// <summary>
            /// The defaults select relative mode, type Previous, range Shift and count 3, which is
            /// the previous three shifts.
            /// </summary>
            public DateFilterBlockSettings()
            {
                //Default settings 
                radioSelectedIndex = 0;
                comboDateTypeSelected = (int)DateType.Previous;
                comboDateRangeSelected = (int)DateRange.Shift;
                spinEditCount = 3;
            }

            public int RadioSelectedIndex
            {
                get { return radioSelectedIndex; }
                set { radioSelectedIndex = value; }
            }

            public int ComboDateTypeSelected
            {
                get { return comboDateTypeSelected; }
                set { comboDateTypeSelected = value; }
            }

            public int ComboDateRangeSelected
            {
                get { return comboDateRangeSelected; }
                set { comboDateRangeSelected = value; }
            }

            public int SpinEditCount
            {
                get { return spinEditCount; }
                set { spinEditCount = value; }
            }

            public DateTime DateTimeFrom
            {
                get 
                {
                    // In relative mode every read recomputes both bounds from the current business
                    // time, so the value depends on when it is read, not on when it was saved.
                    // Reading DateTimeFrom also refreshes dateTimeTo.
                    if (radioSelectedIndex == 0)
                        GetDates();

                    return dateTimeFrom; 
                }
                set { dateTimeFrom = value; }
            }

            public DateTime DateTimeTo
            {
                get 
                {
                    if (radioSelectedIndex == 0)
                        GetDates();

                    return dateTimeTo; 
                }
                set { dateTimeTo = value; }
            }

            /// <summary>
            /// The same quarter mapping as the control's GetQuarterStart.
            /// </summary>
            private DateTime GetQuarterStart(DateTime date)
            {
                int month = 1;
                switch (date.Month)
                {
                    case 1:
                    case 4:
                    case 7:
                    case 10: month = date.Month; break;
                    case 2:
                    case 5:
                    case 8:
                    case 11: month = date.Month - 1; break;
                    case 3:
                    case 6:
                    case 9:
                    case 12: month = date.Month - 2; break;
                }
                return new DateTime(date.Year, month, 1);
            }

            private int GetStartOfWeekDiff(DateTime date)
            {
                return 0 - ((int)date.DayOfWeek + 6) % 7;
            }
            

            /// <summary>
            /// Computes the window from the saved ints rather than from combo texts.
            /// </summary>
            private void GetDates()
            {
                // comboDateRangeSelected is matched by number: 0 Hour, 1 Shift, 2 Day, 3 Week, 4
                // Month, 5 Quarter, 6 Year, and any other number leaves Day. The type is a direct
                // cast of the saved int.
                DateRange rng = DateRange.Day;
                DateType typ = (DateType)comboDateTypeSelected;
                int count;

                switch(comboDateRangeSelected)
                {
                    case 0:
                        rng = DateRange.Hour;
                        break;
                    case 1:
                        rng = DateRange.Shift;
                        break;
                    case 2:
                        rng = DateRange.Day;
                        break;
                    case 3:
                        rng = DateRange.Week;
                        break;
                    case 4:
                        rng = DateRange.Month;
                        break;
                    case 5:
                        rng = DateRange.Quarter;
                        break;
                    case 6:
                        rng = DateRange.Year;
                        break;
                }

                // The count comes from the saved spin value rather than from a control.
                count = this.spinEditCount;
                
                // The Current and Previous branches compute the same windows as the control's
                // GetDates, shift handling included.
                switch (typ)
                {
                    case DateType.Current:
                        switch (rng)
                        {
                            case DateRange.Hour:
                                {
                                    DateTime dt = Framework.GetBusinessTime();
                                    dateTimeFrom = new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, 0, 0);
                                    dateTimeTo = dateTimeFrom.AddHours(1).AddMilliseconds(-1);
                                    break;
                                }
                            case DateRange.Shift:
                                {
                                    SystemParameter<DateTime> param = Framework.SystemParameters.GetParameter<DateTime>(SystemParameterKind.ouShiftStartTime);
                                    DateTime now = Framework.GetBusinessTime();
                                    if (param == null)
                                        dateTimeFrom = new DateTime(now.Year, now.Month, now.Day, 8, 0, 0);
                                    else
                                        dateTimeFrom = new DateTime(now.Year, now.Month, now.Day, param.Value.Hour, param.Value.Minute, param.Value.Second);

                                    if (Framework.LoggedUser.OU.PSPData.ShiftSystemId.Value == (long)ShiftSystems.FourShifts12_24)
                                    {
                                        if ((now - dateTimeFrom).TotalHours > 12)
                                            dateTimeFrom = dateTimeFrom.AddHours(12);
                                        else if ((now - dateTimeFrom).TotalHours < 0)
                                        {
                                            if ((now - dateTimeFrom).TotalHours >= -12)
                                                dateTimeFrom = dateTimeFrom.AddHours(-12);
                                            else if ((now - dateTimeFrom).TotalHours < -12)
                                                dateTimeFrom = dateTimeFrom.AddHours(-24);
                                        }

                                        dateTimeTo = dateTimeFrom.AddHours(12).AddMilliseconds(-1);
                                    }
                                    else
                                    {
                                        if (now.Hour < dateTimeFrom.Hour)
                                            dateTimeFrom = dateTimeFrom.AddDays(-1);

                                        dateTimeTo = dateTimeFrom.AddHours(24).AddMilliseconds(-1);
                                    }

                                    break;
                                }
                            case DateRange.Day:
                                {
                                    DateTime dt = Framework.GetBusinessTime();
                                    dateTimeFrom = new DateTime(dt.Year, dt.Month, dt.Day, 0, 0, 0);
                                    dateTimeTo = dateTimeFrom.AddDays(1).AddMilliseconds(-1);
                                    break;
                                }
                            case DateRange.Week:
                                {
                                    DateTime dt = Framework.GetBusinessTime();
                                    dateTimeFrom = dt.Date.AddDays(GetStartOfWeekDiff(dt));
                                    dateTimeTo = dateTimeFrom.Date.AddDays(7).AddMilliseconds(-1);
                                    break;
                                }
                            case DateRange.Month:
                                {
                                    DateTime dt = Framework.GetBusinessTime();
                                    dateTimeFrom = new DateTime(dt.Year, dt.Month, 1, 0, 0, 0);
                                    dateTimeTo = dateTimeFrom.AddMonths(1).AddMilliseconds(-1);
                                    break;
                                }
                            case DateRange.Quarter:
                                {
                                    DateTime dt = Framework.GetBusinessTime();
                                    dateTimeFrom = new DateTime(dt.Year, GetQuarterStart(dt).Month, 1, 0, 0, 0, 0);
                                    dateTimeTo = dateTimeFrom.Date.AddMonths(3).AddMilliseconds(-1);
                                    break;
                                }
                            case DateRange.Year:
                                {
                                    DateTime dt = Framework.GetBusinessTime();
                                    dateTimeFrom = new DateTime(dt.Year, 1, 1, 0, 0, 0, 0);
                                    dateTimeTo = dateTimeFrom.AddYears(1).AddMilliseconds(-1);
                                    break;
                                }
                        }
                        break;
                    case DateType.Previous:
                        switch (rng)
                        {
                            case DateRange.Hour:
                                {
                                    DateTime dt = Framework.GetBusinessTime();
                                    DateTime dtemp = dt.AddHours(0 - count);
                                    dateTimeFrom = new DateTime(dtemp.Date.Year, dtemp.Month, dtemp.Day, dtemp.Hour, 0, 0);
                                    dateTimeTo = dateTimeFrom.AddHours((double)count).AddMilliseconds(-1);
                                    break;
                                }
                            case DateRange.Shift:
                                {
                                    SystemParameter<DateTime> param = Framework.SystemParameters.GetParameter<DateTime>(SystemParameterKind.ouShiftStartTime);
                                    DateTime now = Framework.GetBusinessTime();

                                    if (param == null)
                                        dateTimeTo = new DateTime(now.Year, now.Month, now.Day, 8, 0, 0);
                                    else
                                        dateTimeTo = new DateTime(now.Year, now.Month, now.Day, param.Value.Hour, param.Value.Minute, param.Value.Second);

                                    if (Framework.LoggedUser.OU.PSPData.ShiftSystemId.Value == (long)ShiftSystems.FourShifts12_24)
                                    {
                                        if ((now - dateTimeTo).TotalHours > 12)
                                            dateTimeTo = dateTimeTo.AddHours(12).AddMilliseconds(-1);
                                        else if ((now - dateTimeTo).TotalHours < 0 && (now - dateTimeTo).TotalHours >= -12)
                                            dateTimeTo = dateTimeTo.AddHours(-12).AddMilliseconds(-1);
                                        else if ((now - dateTimeTo).TotalHours < -12)
                                            dateTimeTo = dateTimeTo.AddHours(-24).AddMilliseconds(-1);
                                        else
                                            dateTimeTo = dateTimeTo.AddMilliseconds(-1);

                                        dateTimeFrom = dateTimeTo.AddHours((0 - count) * 12).AddMilliseconds(1);
                                    }
                                    else
                                    {
                                        if (now.Hour < dateTimeTo.Hour)
                                            dateTimeTo = dateTimeTo.AddDays(-1).AddMilliseconds(-1);
                                        else
                                            dateTimeTo = dateTimeTo.AddMilliseconds(-1);

                                        dateTimeFrom = dateTimeTo.AddDays(0 - count).AddMilliseconds(1);
                                    }
                                    break;
                                }
                            case DateRange.Day:
                                {
                                    dateTimeFrom = Framework.GetBusinessTime().AddDays(0 - count).Date;
                                    dateTimeTo = dateTimeFrom.AddDays(count).AddMilliseconds(-1);
                                    break;
                                }
                            case DateRange.Week:
                                {
                                    dateTimeFrom = Framework.GetBusinessTime().Date.AddDays(0 - 7 * count + GetStartOfWeekDiff(Framework.GetBusinessTime()));
                                    dateTimeTo = Framework.GetBusinessTime().Date.AddDays(GetStartOfWeekDiff(Framework.GetBusinessTime())).AddMilliseconds(-1);
                                    break;
                                }
                            case DateRange.Month:
                                {
                                    DateTime dt = Framework.GetBusinessTime();
                                    dt = dt.AddMonths(0 - count);
                                    dateTimeFrom = new DateTime(dt.Year, Framework.GetBusinessTime().Date.AddMonths(0 - count).Month, 1);
                                    dt = new DateTime(Framework.GetBusinessTime().Year, Framework.GetBusinessTime().Date.Month, 1);
                                    dateTimeTo = dt.AddMilliseconds(-1);
                                    break;
                                }
                            case DateRange.Quarter:
                                DateTime dtDate = GetQuarterStart(Framework.GetBusinessTime());
                                DateTime dtt = dtDate.AddMonths(0 - 3 * count);
                                dateTimeFrom = new DateTime(dtt.Year, dtDate.AddMonths(0 - 3 * count).Month, 1);
                                dtt = new DateTime(dtDate.Year, dtDate.Month, 1);
                                dateTimeTo = dtt.AddMilliseconds(-1);
                                break;
                            case DateRange.Year:
                                {
                                    DateTime dt = Framework.GetBusinessTime().Date.AddYears(0 - count);
                                    dateTimeFrom = new DateTime(dt.Year, 1, 1);
                                    dt = new DateTime(Framework.GetBusinessTime().Year, 1, 1);
                                    dateTimeTo = dt.AddMilliseconds(-1);
                                    break;
                                }
                        }
                        break;
                    case DateType.Last:
                        switch (rng)
                        {
                            // In the Last branches here, seconds are kept and no millisecond is
                            // subtracted. Example at 14:37:25 with count 2: from 12:37:25 to
                            // 14:37:25, where the control's GetDates gives 12:37:00 to
                            // 14:36:59.999.
                            case DateRange.Hour:
                                {
                                    DateTime dt = Framework.GetBusinessTime();
                                    DateTime dtemp = dt.AddHours(0 - count);
                                    dateTimeFrom = new DateTime(dtemp.Year, dtemp.Month, dtemp.Day, dtemp.Hour, dtemp.Minute, dtemp.Second);
                                    dateTimeTo = dateTimeFrom.AddHours((double)count);
                                    break;
                                }
                            // Under Last, Shift gives the same window as Previous, as in the
                            // control.
                            case DateRange.Shift:
                                {
                                    SystemParameter<DateTime> param = Framework.SystemParameters.GetParameter<DateTime>(SystemParameterKind.ouShiftStartTime);
                                    DateTime now = Framework.GetBusinessTime();

                                    if (param == null)
                                        dateTimeTo = new DateTime(now.Year, now.Month, now.Day, 8, 0, 0);
                                    else
                                        dateTimeTo = new DateTime(now.Year, now.Month, now.Day, param.Value.Hour, param.Value.Minute, param.Value.Second);

                                    if (Framework.LoggedUser.OU.PSPData.ShiftSystemId.Value == (long)ShiftSystems.FourShifts12_24)
                                    {
                                        if ((now - dateTimeTo).TotalHours > 12)
                                            dateTimeTo = dateTimeTo.AddHours(12).AddMilliseconds(-1);
                                        else if ((now - dateTimeTo).TotalHours < 0 && (now - dateTimeTo).TotalHours >= -12)
                                            dateTimeTo = dateTimeTo.AddHours(-12).AddMilliseconds(-1);
                                        else if ((now - dateTimeTo).TotalHours < -12)
                                            dateTimeTo = dateTimeTo.AddHours(-24).AddMilliseconds(-1);
                                        else
                                            dateTimeTo = dateTimeTo.AddMilliseconds(-1);

                                        dateTimeFrom = dateTimeTo.AddHours((0 - count) * 12).AddMilliseconds(1);
                                    }
                                    else
                                    {
                                        if (now.Hour < dateTimeTo.Hour)
                                            dateTimeTo = dateTimeTo.AddDays(-1).AddMilliseconds(-1);
                                        else
                                            dateTimeTo = dateTimeTo.AddMilliseconds(-1);
                                        dateTimeFrom = dateTimeTo.AddDays(0 - count).AddMilliseconds(1);
                                    }

                                    break;
                                }
                            case DateRange.Day:
                                {
                                    DateTime dt = Framework.GetBusinessTime();
                                    DateTime dtemp = dt.AddDays(0 - count);
                                    dateTimeFrom = new DateTime(dtemp.Year, dtemp.Month, dtemp.Day, dtemp.Hour, dtemp.Minute, dtemp.Second);
                                    dateTimeTo = dateTimeFrom.AddDays((double)count);
                                    break;
                                }
                            case DateRange.Week:
                                {
                                    DateTime dt = Framework.GetBusinessTime();
                                    DateTime dtemp = dt.AddDays(0 - 7 * count);
                                    dateTimeFrom = new DateTime(dtemp.Year, dtemp.Month, dtemp.Day, dtemp.Hour, dtemp.Minute, dtemp.Second);
                                    dateTimeTo = dateTimeFrom.AddDays((double)(7 * count));
                                    break;
                                }
                            // to is from plus count months, and AddMonths clamps the day to the
                            // target month's length.
                            case DateRange.Month:
                                {
                                    DateTime dt = Framework.GetBusinessTime();
                                    DateTime dtemp = dt.AddMonths(0 - count);
                                    dateTimeFrom = new DateTime(dtemp.Year, dtemp.Month, dtemp.Day, dtemp.Hour, dtemp.Minute, dtemp.Second);
                                    dateTimeTo = dateTimeFrom.AddMonths(count);
                                    break;
                                }
                            case DateRange.Quarter:
                                {
                                    DateTime dt = Framework.GetBusinessTime();
                                    DateTime dtemp = dt.AddMonths(0 - 3 * count);
                                    dateTimeFrom = new DateTime(dtemp.Year, dtemp.Month, dtemp.Day, dtemp.Hour, dtemp.Minute, dtemp.Second);
                                    dateTimeTo = dateTimeFrom.AddMonths(3 * count);
                                    break;
                                }
                            case DateRange.Year:
                                {
                                    DateTime dt = Framework.GetBusinessTime();
                                    DateTime dtemp = dt.AddYears(0 - count);
                                    dateTimeFrom = new DateTime(dtemp.Year, dtemp.Month, dtemp.Day, dtemp.Hour, dtemp.Minute, dtemp.Second);
                                    dateTimeTo = dateTimeFrom.AddYears(count);
                                    break;
                                }
                        }
                        break;
                }
            }
        }
    }
}
