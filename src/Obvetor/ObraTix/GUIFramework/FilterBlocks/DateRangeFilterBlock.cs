/*
 * Turns a single point in time into a whole year, month, day, hour or minute and hands that period
 * out as a date filter list. The period comes either from a fixed FilterType or, in Combo mode,
 * from a drop-down whose entries the Show flags decide. SetFilterType and the combo handler then
 * show or hide the date and time editors and set their formats and buttons for that period.
 * GetFilter and GetFilterWithParams first call GetDates, which reads the time editor and stores
 * the period bounds in dateFrom and dateTo, and then wrap those bounds in one FilterDate inside a
 * new FilterList. The combo's labels come from ComboValueAttribute on the ComboValue enum and are
 * mapped back to member names by reflection, so labels and parsing have to stay in step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using Obvetor.ObraTix.Filters;
using DevExpress.XtraEditors.Repository;
using Obvetor.ObraTix.GUIFramework.Controls;
using System.Reflection;

namespace Obvetor.ObraTix.GUIFramework.FilterBlocks
{
    /// <summary>
    /// Overrides IsFilterActive, Clear and GetIgnoredControls. Its layout control fills the whole
    /// block, with the combo across the top row and the date and time editors side by side below
    /// it.
    /// </summary>
    public class DateRangeFilterBlock : AbstractFilterBlock
    {
        /// <summary>
        /// Defaults to Combo. Only the FilterType setter writes it, and both SetFilterType and
        /// GetDates branch on it.
        /// </summary>
        private EnumFilterType filterType;
        /// <summary>
        /// All five flags default to true, so a new block offers every granularity. Each one
        /// decides whether LoadComboValues adds the matching entry.
        /// </summary>
        private bool showYear = true;
        private bool showMonth = true;
        private bool showDay = true;
        private bool showHour = true;
        private bool showMinute = true;
        /// <summary>
        /// Only GetDates writes these two fields, and only the two filter builders read them.
        /// Between calls they hold the ends of the last computed period.
        /// </summary>
        private DateTime dateFrom;
        private DateTime dateTo;
        /// <summary>
        /// Passed to SetKeyName on every filter that is built. A change affects only filters built
        /// afterwards, not lists already returned.
        /// </summary>
        private string keyName = "Date";
        /// <summary>
        /// Passed to SetObjectSeparator on every filter that is built, without any check.
        /// </summary>
        private string separator = "'";
        /// <summary>
        /// Chooses between inclusive and strict comparisons for both bounds in the two filter
        /// builders.
        /// </summary>
        private bool includeDates = true;

        /// <summary>
        /// Created in InitializeComponent, which also hands it to the time editor's constructor.
        /// Dispose disposes it only when disposing is true.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// The text of its selected item drives GetDates in Combo mode, the combo handler and the
        /// time editor's format handler.
        /// </summary>
        private ComboBoxEdit comboBoxDateRange;
        private DevExpress.XtraLayout.LayoutControl DateRangeFilterBlockLayout;
        /// <summary>
        /// Every granularity in GetDates reads its Time. InitializeComponent links it to the date
        /// editor through BoundDateEdit.
        /// </summary>
        private LocalTimeEdit localTimeEditTimeRange;
        /// <summary>
        /// Its three buttons, in InitializeComponent order, are the calendar drop-down, SpinLeft
        /// and SpinRight.
        /// </summary>
        private DateEdit dateEditDateRange;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTimeEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDateEdit;
        /// <summary>
        /// Besides showing or hiding the combo row, its Visibility also serves as the flag that
        /// makes the combo handler return early in fixed modes.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemComboBox;

        public DateRangeFilterBlock()
        {
            // Has to run first because it creates the editors and layout items that the next lines
            // and SetFilterType use; before it, those fields are null.
            InitializeComponent();
            // Both editors start at the business time before SetFilterType runs, so the first
            // range covers the current period.
            dateEditDateRange.DateTime = Framework.GetBusinessTime();
            localTimeEditTimeRange.Time = Framework.GetBusinessTime();
            // Since filterType still holds its default of Combo, this fills the list and selects
            // the first entry through LoadComboValues.
            SetFilterType();
        }

        /// <summary>
        /// Starts up the same way as the parameterless constructor after registering the block with
        /// the container. Because Add is called on container directly, a null container throws.
        /// </summary>
        public DateRangeFilterBlock(IContainer container)
        {
            //Required for Windows.Forms Class Composition Designer support
            container.Add(this);

            InitializeComponent();
            dateEditDateRange.DateTime = Framework.GetBusinessTime();
            localTimeEditTimeRange.Time = Framework.GetBusinessTime();
            SetFilterType();
        }

        /// <summary>
        /// Combo is 0, the field default, so a new block starts in Combo mode with the granularity
        /// list shown.
        /// </summary>
        public enum EnumFilterType { Combo = 0, Year = 1, Month = 2, Day = 3, Hour = 4, Minute = 5 };

        /// <summary>
        /// The setter reapplies the layout at once. A fixed type does not reload the combo, so it
        /// keeps its earlier items and selection even while hidden.
        /// </summary>
        public EnumFilterType FilterType
        {
            set
            {
                // Has to be assigned before SetFilterType, which switches on the field and not on
                // the value.
                filterType = value;
                SetFilterType();
            }
            get
            {
                return filterType;
            }
        }

        /// <summary>
        /// Each Show setter reloads the list and resets the selection to the first shown entry,
        /// even when FilterType is not Combo.
        /// </summary>
        public bool ShowYear
        {
            set
            {
                showYear = value;
                LoadComboValues();
            }
            get
            {
                return showYear;
            }
        }

        /// <summary>
        /// No equality check is made, so assigning the current value still rebuilds the list and
        /// moves the selection back to the first entry.
        /// </summary>
        public bool ShowMonth
        {
            set
            {
                showMonth = value;
                LoadComboValues();
            }
            get
            {
                return showMonth;
            }
        }

        /// <summary>
        /// Setting a flag to false removes its entry even when it is selected, and the selection
        /// then falls to the first remaining entry in the fixed order.
        /// </summary>
        public bool ShowDay
        {
            set
            {
                showDay = value;
                LoadComboValues();
            }
            get
            {
                return showDay;
            }
        }

        public bool ShowHour
        {
            set
            {
                showHour = value;
                LoadComboValues();
            }
            get
            {
                return showHour;
            }
        }

        public bool ShowMinute
        {
            set
            {
                showMinute = value;
                LoadComboValues();
            }
            get
            {
                return showMinute;
            }
        }

        /// <summary>
        /// Stored without any check and read only when a filter is built.
        /// </summary>
        public string KeyName
        {
            set
            {
                keyName = value;
            }
            get
            {
                return keyName;
            }
        }

        public string Separator
        {
            set
            {
                separator = value;
            }
            get
            {
                return separator;
            }
        }

        /// <summary>
        /// Takes effect on the next GetFilter or GetFilterWithParams call.
        /// </summary>
        public bool IncludeDates
        {
            set
            {
                includeDates = value;
            }
            get
            {
                return includeDates;
            }
        }

        /// <summary>
        /// Null when the date editor holds no value.
        /// </summary>
        public DateTime? EditedDate
        {
            get
            {
                // The unboxing cast works only while EditValue is null or a boxed DateTime; any
                // other value type throws InvalidCastException. GetDates does not use this
                // property.
                return (DateTime?)dateEditDateRange.EditValue;
            }
        }

        public DateTime? EditedTime
        {
            get
            {
                // Same cast rule as EditedDate. InitializeComponent assigns a DateTime here and
                // the constructors then set Time, so it is normally not null.
                return (DateTime?)localTimeEditTimeRange.EditValue;
            }
        }

        /// <summary>
        /// Always true, because this block has no empty state and always yields a range.
        /// </summary>
        public override bool IsFilterActive
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Passes withDeleted as false.
        /// </summary>
        public IFilterList GetFilterWithParams(string prefix)
        {
            // Overload resolution picks the two-argument GetFilterWithParams, so this builds with
            // CreateParameters true, not through GetFilter.
            return GetFilterWithParams(prefix, false);
        }

        /// <summary>
        /// Each call returns a new FilterList holding a new FilterDate for the current period, with
        /// CreateParameters false.
        /// </summary>
        public IFilterList GetFilter(string prefix, bool withDeleted)
        {
            // Refreshes dateFrom and dateTo so the filter reflects the editors' current values
            // rather than those from the previous call.
            GetDates();

            FilterDate<DateTime> filter = new FilterDate<DateTime>();
            filter.CreateParameters = false;
            filter.Prefix = prefix;
            filter.SetObjectSeparator(separator);
            filter.SetKeyName(keyName);
            // Inclusive bounds keep records stamped exactly at the period start. With IncludeDates
            // false both bounds are strict, so in Day mode a record at 00:00:00.000 is left out.
            if (includeDates)
            {
                filter.AddDate(dateFrom, EnumFilterDate.GREATER_AND_EQUALS, dateTo, EnumFilterDate.LOWER_AND_EQUALS);
            }
            else
            {
                filter.AddDate(dateFrom, EnumFilterDate.GREATER, dateTo, EnumFilterDate.LOWER);
            }

            FilterList filterList = new FilterList();
            // The withDeleted flag goes to the list together with the filter; the filter itself
            // never receives it.
            filterList.Add(filter, withDeleted);

            return filterList;
        }

        /// <summary>
        /// Same as GetFilter except that CreateParameters is true.
        /// </summary>
        public IFilterList GetFilterWithParams(string prefix, bool withDeleted)
        {
            GetDates();

            FilterDate<DateTime> filter = new FilterDate<DateTime>();
            // This is the only line that differs from GetFilter. The period, the bounds and the
            // list handling are built the same way.
            filter.CreateParameters = true;
            filter.Prefix = prefix;
            filter.SetObjectSeparator(separator);
            filter.SetKeyName(keyName);
            if (includeDates)
            {
                filter.AddDate(dateFrom, EnumFilterDate.GREATER_AND_EQUALS, dateTo, EnumFilterDate.LOWER_AND_EQUALS);
            }
            else
            {
                filter.AddDate(dateFrom, EnumFilterDate.GREATER, dateTo, EnumFilterDate.LOWER);
            }

            FilterList filterList = new FilterList();
            filterList.Add(filter, withDeleted);

            return filterList;
        }

        /// <summary>
        /// Reapplies the layout for the current FilterType and keeps the date and time values. In
        /// Combo mode the selection returns to the first shown entry.
        /// </summary>
        public override void Clear()
        {
            // In fixed modes this changes neither the combo items nor its selection, because only
            // the Combo branch calls LoadComboValues.
            SetFilterType();
        }

        public override List<Control> GetIgnoredControls()
        {
            // Returns a new list on each call, and the combo is its only control.
            return new List<Control>() { comboBoxDateRange };
        }

        /// <summary>
        /// Recomputes dateFrom and dateTo from the editors. A fixed FilterType decides the period;
        /// only in Combo mode does the selected item decide it.
        /// </summary>
        private void GetDates()
        {
            // With no selected item the method returns without touching dateFrom and dateTo, so
            // the filter reuses the last computed range. Before any range is computed, both are
            // DateTime.MinValue. This happens, for instance, when every Show flag is false, and
            // the check applies in every FilterType, not only Combo.
            if (comboBoxDateRange.SelectedItem == null)
            {
                return;
            }
            // Stays empty in fixed modes. The Enum.Parse calls below run only in Combo mode, so
            // they never see it.
            string comboValue = string.Empty;
            if (filterType == EnumFilterType.Combo)
            {
                // Maps the shown label back to a member name, or to an empty string when no member
                // carries that label.
                comboValue = GetFieldNameInEnumComboValues(comboBoxDateRange.SelectedItem.ToString());
            }
            // Enum.Parse runs only in Combo mode because && short-circuits. In the fixed modes
            // comboValue stays empty, and parsing an empty name would throw. In Combo mode it also
            // throws if the selected text matches no ComboValue label.
            if (filterType == EnumFilterType.Year || (filterType == EnumFilterType.Combo && (ComboValue)Enum.Parse(typeof(ComboValue), comboValue) == ComboValue.Year))
            {
                // Every granularity reads the time editor's Time, not the date editor's value.
                // Only the parts down to the chosen granularity are kept.
                DateTime d1 = localTimeEditTimeRange.Time;
                dateFrom = new DateTime(d1.Year, 1, 1, 0, 0, 0, 0);
                // The last DateTime argument is milliseconds, so every upper bound here ends at
                // second 59 plus 999 ms. For example, the year range ends on 31 December at
                // 23:59:59.999.
                dateTo = new DateTime(d1.Year, 12, 31, 23, 59, 59, 999);
            }
            else if (filterType == EnumFilterType.Month || (filterType == EnumFilterType.Combo && (ComboValue)Enum.Parse(typeof(ComboValue), comboValue) == ComboValue.Month))
            {
                DateTime d2 = localTimeEditTimeRange.Time;
                // Day is forced to 1 and the time of day to midnight, whatever Time holds.
                dateFrom = new DateTime(d2.Year, d2.Month, 1, 0, 0, 0, 0);
                // DaysInMonth supplies the last day, e.g. 29 for February in a leap year and 28
                // otherwise. The range then runs from the 1st at 00:00:00.000 to that day at
                // 23:59:59.999.
                dateTo = new DateTime(d2.Year, d2.Month, DateTime.DaysInMonth(d2.Year, d2.Month), 23, 59, 59, 999);
            }
            else if (filterType == EnumFilterType.Day || (filterType == EnumFilterType.Combo && (ComboValue)Enum.Parse(typeof(ComboValue), comboValue) == ComboValue.Day))
            {
                DateTime d3 = localTimeEditTimeRange.Time;
                // For example, a Time of 14:37:25.500 gives that same day from 00:00:00.000 to
                // 23:59:59.999.
                dateFrom = new DateTime(d3.Year, d3.Month, d3.Day, 0, 0, 0, 0);
                dateTo = new DateTime(d3.Year, d3.Month, d3.Day, 23, 59, 59, 999);
            }
            else if (filterType == EnumFilterType.Hour || (filterType == EnumFilterType.Combo && (ComboValue)Enum.Parse(typeof(ComboValue), comboValue) == ComboValue.Hour))
            {
                DateTime d4 = localTimeEditTimeRange.Time;
                // For example, a Time of 14:37 gives 14:00:00.000 to 14:59:59.999.
                dateFrom = new DateTime(d4.Year, d4.Month, d4.Day, d4.Hour, 0, 0, 0);
                dateTo = new DateTime(d4.Year, d4.Month, d4.Day, d4.Hour, 59, 59, 999);
            }
            else if (filterType == EnumFilterType.Minute || (filterType == EnumFilterType.Combo && (ComboValue)Enum.Parse(typeof(ComboValue), comboValue) == ComboValue.Minute))
            {
                DateTime d5 = localTimeEditTimeRange.Time;
                // For example, a Time of 14:37:25.500 gives 14:37:00.000 to 14:37:59.999, dropping
                // the seconds and milliseconds.
                dateFrom = new DateTime(d5.Year, d5.Month, d5.Day, d5.Hour, d5.Minute, 0, 0);
                dateTo = new DateTime(d5.Year, d5.Month, d5.Day, d5.Hour, d5.Minute, 59, 999);
            }
        }

        /// <summary>
        /// The attribute text is both what the combo shows and the only key used to map a selection
        /// back to a member. These values are one less than the matching EnumFilterType members,
        /// and the code here compares the two enums only by name.
        /// </summary>
        public enum ComboValue
        {
            [ComboValueAttribute("Rok")]
            Year = 0,
            [ComboValueAttribute("Miesiąc")]
            Month = 1,
            [ComboValueAttribute("Dzień")]
            Day = 2,
            [ComboValueAttribute("Godzina")]
            Hour = 3,
            [ComboValueAttribute("Minuta")]
            Minute = 4
        };

        /// <summary>
        /// Rebuilds the granularity list in the fixed order Year, Month, Day, Hour, Minute, keeping
        /// only the shown entries, and resets the selection to the first one. Any earlier selection
        /// is lost. With no entries left, nothing is selected.
        /// </summary>
        private void LoadComboValues()
        {
            // Clearing first keeps repeated calls from the Show setters and SetFilterType from
            // adding duplicate entries.
            comboBoxDateRange.Properties.Items.Clear();
            if (showYear)
            {
                comboBoxDateRange.Properties.Items.Add(GetComboValue(ComboValue.Year));
            }
            if (showMonth)
            {
                comboBoxDateRange.Properties.Items.Add(GetComboValue(ComboValue.Month));
            }
            if (showDay)
            {
                comboBoxDateRange.Properties.Items.Add(GetComboValue(ComboValue.Day));
            }
            if (showHour)
            {
                comboBoxDateRange.Properties.Items.Add(GetComboValue(ComboValue.Hour));
            }
            if (showMinute)
            {
                comboBoxDateRange.Properties.Items.Add(GetComboValue(ComboValue.Minute));
            }
            // A selection is made only when at least one entry was added.
            if (comboBoxDateRange.Properties.Items.Count > 0)
            {
                comboBoxDateRange.SelectedIndex = 0;
                // Called directly so the editors are set up for the new first item whether or not
                // assigning SelectedIndex raised SelectedIndexChanged.
                ComboBoxDateRange_SelectedIndexChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Returns the ComboValueAttribute text of an enum member, or null when it has none. Every
        /// ComboValue member therefore needs the attribute, or LoadComboValues receives null for
        /// it.
        /// </summary>
        private string GetComboValue(Enum value)
        {
            // GetField looks up the member by its name. A value that is not a named member turns
            // into a number string and finds no field, so callers pass only named members.
            FieldInfo fi = value.GetType().GetField(value.ToString());
            ComboValueAttribute[] attributes = fi.GetCustomAttributes(typeof(ComboValueAttribute), false) as ComboValueAttribute[];
            // The false argument skips inherited attributes, and only the first attribute found is
            // read.
            if (attributes.Length > 0)
            {
                return attributes[0].ComboValue;
            }
            return null;
        }

        /// <summary>
        /// Reverse of GetComboValue: maps a displayed label back to the ComboValue member name.
        /// Returns string.Empty when no member carries that label, so labels must stay distinct.
        /// </summary>
        private string GetFieldNameInEnumComboValues(string description)
        {
            // GetFields without flags returns the public fields. For an enum these are its members
            // plus the value__ instance field, which has no ComboValueAttribute and fails the
            // Length check.
            FieldInfo[] fi = typeof(ComboValue).GetFields();
            for (int i = 0; i < fi.Length; i++)
            {
                ComboValueAttribute[] attributes = fi[i].GetCustomAttributes(typeof(ComboValueAttribute), false) as ComboValueAttribute[];
                // The string == comparison is ordinal and case-sensitive, and the first member
                // whose label matches wins.
                if (attributes.Length > 0 && attributes[0].ComboValue == description)
                {
                    // Enum.Parse in the callers accepts the field name returned here.
                    return fi[i].Name;
                }
            }
            // Every caller passes this result straight to Enum.Parse, which throws on an empty
            // string.
            return string.Empty;
        }

        /// <summary>
        /// Has no default branch, so a cast value outside the six named members leaves the layout
        /// as it was.
        /// </summary>
        private void SetFilterType()
        {
            switch (filterType)
            {
                case EnumFilterType.Combo:
                    // All three rows start out visible. The combo handler, called from
                    // LoadComboValues, then hides the time row for Year, Month or Day.
                    layoutControlItemComboBox.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    layoutControlItemDateEdit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    layoutControlItemTimeEdit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    // Button indices follow the order in InitializeComponent: 0 is the drop-down
                    // calendar, 1 is SpinLeft and 2 is SpinRight. Year and Month show only the
                    // spin buttons; the other periods show only the calendar.
                    dateEditDateRange.Properties.Buttons[0].Visible = true;
                    dateEditDateRange.Properties.Buttons[1].Visible = false;
                    dateEditDateRange.Properties.Buttons[2].Visible = false;
                    dateEditDateRange.Properties.DisplayFormat.FormatString = "dd-MM-yyyy";
                    dateEditDateRange.Properties.EditFormat.FormatString = "dd-MM-yyyy";
                    dateEditDateRange.Properties.EditMask = "dd-MM-yyyy";
                    localTimeEditTimeRange.Properties.DisplayFormat.FormatString = "HH:mm";
                    localTimeEditTimeRange.Properties.EditFormat.FormatString = "HH:mm";
                    localTimeEditTimeRange.Properties.EditMask = "HH:mm";
                    // Combo mode first applies day and minute formats as defaults. LoadComboValues
                    // then reconfigures the editors for whichever item ends up first.
                    LoadComboValues();
                    break;
                case EnumFilterType.Year:
                    // Hiding the combo row also turns the combo handler into a no-op until Combo
                    // mode returns. The time editor's formats are left as they were because its
                    // row is hidden.
                    layoutControlItemComboBox.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControlItemDateEdit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    layoutControlItemTimeEdit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    dateEditDateRange.Properties.Buttons[0].Visible = false;
                    dateEditDateRange.Properties.Buttons[1].Visible = true;
                    dateEditDateRange.Properties.Buttons[2].Visible = true;
                    // ButtonPressed compares the display format with exactly this string to choose
                    // a one-year step, so changing it changes the spin step.
                    dateEditDateRange.Properties.DisplayFormat.FormatString = "yyyy";
                    dateEditDateRange.Properties.EditFormat.FormatString = "yyyy";
                    dateEditDateRange.Properties.EditMask = "yyyy";
                    break;
                case EnumFilterType.Month:
                    layoutControlItemComboBox.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControlItemDateEdit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    layoutControlItemTimeEdit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    dateEditDateRange.Properties.Buttons[0].Visible = false;
                    dateEditDateRange.Properties.Buttons[1].Visible = true;
                    dateEditDateRange.Properties.Buttons[2].Visible = true;
                    // This format is not "yyyy", so the spin buttons step by one month.
                    dateEditDateRange.Properties.DisplayFormat.FormatString = "MM-yyyy";
                    dateEditDateRange.Properties.EditFormat.FormatString = "MM-yyyy";
                    dateEditDateRange.Properties.EditMask = "MM-yyyy";
                    break;
                case EnumFilterType.Day:
                    // The time row is hidden, yet GetDates still takes the day from the time
                    // editor's Time.
                    layoutControlItemComboBox.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControlItemDateEdit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    layoutControlItemTimeEdit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    dateEditDateRange.Properties.Buttons[0].Visible = true;
                    dateEditDateRange.Properties.Buttons[1].Visible = false;
                    dateEditDateRange.Properties.Buttons[2].Visible = false;
                    dateEditDateRange.Properties.DisplayFormat.FormatString = "dd-MM-yyyy";
                    dateEditDateRange.Properties.EditFormat.FormatString = "dd-MM-yyyy";
                    dateEditDateRange.Properties.EditMask = "dd-MM-yyyy";
                    break;
                case EnumFilterType.Hour:
                    layoutControlItemComboBox.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControlItemDateEdit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    // The time editor uses an hour-only format here, while GetDates truncates to
                    // the whole hour.
                    layoutControlItemTimeEdit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    dateEditDateRange.Properties.Buttons[0].Visible = true;
                    dateEditDateRange.Properties.Buttons[1].Visible = false;
                    dateEditDateRange.Properties.Buttons[2].Visible = false;
                    dateEditDateRange.Properties.DisplayFormat.FormatString = "dd-MM-yyyy";
                    dateEditDateRange.Properties.EditFormat.FormatString = "dd-MM-yyyy";
                    dateEditDateRange.Properties.EditMask = "dd-MM-yyyy";
                    localTimeEditTimeRange.Properties.DisplayFormat.FormatString = "HH";
                    localTimeEditTimeRange.Properties.EditFormat.FormatString = "HH";
                    localTimeEditTimeRange.Properties.EditMask = "HH";
                    break;
                case EnumFilterType.Minute:
                    layoutControlItemComboBox.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControlItemDateEdit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    layoutControlItemTimeEdit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    dateEditDateRange.Properties.Buttons[0].Visible = true;
                    dateEditDateRange.Properties.Buttons[1].Visible = false;
                    dateEditDateRange.Properties.Buttons[2].Visible = false;
                    dateEditDateRange.Properties.DisplayFormat.FormatString = "dd-MM-yyyy";
                    dateEditDateRange.Properties.EditFormat.FormatString = "dd-MM-yyyy";
                    dateEditDateRange.Properties.EditMask = "dd-MM-yyyy";
                    localTimeEditTimeRange.Properties.DisplayFormat.FormatString = "HH:mm";
                    localTimeEditTimeRange.Properties.EditFormat.FormatString = "HH:mm";
                    localTimeEditTimeRange.Properties.EditMask = "HH:mm";
                    break;
            }
        }

        /// <summary>
        /// Besides the designer subscription in InitializeComponent, LoadComboValues also calls
        /// this directly. It never changes the combo row's own visibility.
        /// </summary>
        private void ComboBoxDateRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returning when the combo row is hidden keeps a fixed FilterType's editor setup from
            // being overwritten when a Show setter reloads the list and calls this handler.
            if (layoutControlItemComboBox.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Never || comboBoxDateRange.SelectedItem == null)
            {
                return;
            }
            // Throws through Enum.Parse when the selected text matches no ComboValue label.
            string comboValue = GetFieldNameInEnumComboValues(comboBoxDateRange.SelectedItem.ToString());
            switch ((ComboValue)Enum.Parse(typeof(ComboValue), comboValue))
            {
                // Each case matches the same-named case of SetFilterType, except that the combo
                // row stays visible.
                case ComboValue.Year:
                    layoutControlItemDateEdit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    layoutControlItemTimeEdit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    dateEditDateRange.Properties.Buttons[0].Visible = false;
                    dateEditDateRange.Properties.Buttons[1].Visible = true;
                    dateEditDateRange.Properties.Buttons[2].Visible = true;
                    dateEditDateRange.Properties.DisplayFormat.FormatString = "yyyy";
                    dateEditDateRange.Properties.EditFormat.FormatString = "yyyy";
                    dateEditDateRange.Properties.EditMask = "yyyy";
                    break;
                case ComboValue.Month:
                    layoutControlItemDateEdit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    layoutControlItemTimeEdit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    dateEditDateRange.Properties.Buttons[0].Visible = false;
                    dateEditDateRange.Properties.Buttons[1].Visible = true;
                    dateEditDateRange.Properties.Buttons[2].Visible = true;
                    dateEditDateRange.Properties.DisplayFormat.FormatString = "MM-yyyy";
                    dateEditDateRange.Properties.EditFormat.FormatString = "MM-yyyy";
                    dateEditDateRange.Properties.EditMask = "MM-yyyy";
                    break;
                // Only the date editor stays visible, and it shows the calendar button in place of
                // the spin buttons.
                case ComboValue.Day:
                    layoutControlItemDateEdit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    layoutControlItemTimeEdit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    dateEditDateRange.Properties.Buttons[0].Visible = true;
                    dateEditDateRange.Properties.Buttons[1].Visible = false;
                    dateEditDateRange.Properties.Buttons[2].Visible = false;
                    dateEditDateRange.Properties.DisplayFormat.FormatString = "dd-MM-yyyy";
                    dateEditDateRange.Properties.EditFormat.FormatString = "dd-MM-yyyy";
                    dateEditDateRange.Properties.EditMask = "dd-MM-yyyy";
                    break;
                case ComboValue.Hour:
                    layoutControlItemDateEdit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    layoutControlItemTimeEdit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    dateEditDateRange.Properties.Buttons[0].Visible = true;
                    dateEditDateRange.Properties.Buttons[1].Visible = false;
                    dateEditDateRange.Properties.Buttons[2].Visible = false;
                    dateEditDateRange.Properties.DisplayFormat.FormatString = "dd-MM-yyyy";
                    dateEditDateRange.Properties.EditFormat.FormatString = "dd-MM-yyyy";
                    dateEditDateRange.Properties.EditMask = "dd-MM-yyyy";
                    localTimeEditTimeRange.Properties.DisplayFormat.FormatString = "HH";
                    localTimeEditTimeRange.Properties.EditFormat.FormatString = "HH";
                    localTimeEditTimeRange.Properties.EditMask = "HH";
                    break;
                case ComboValue.Minute:
                    layoutControlItemDateEdit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    layoutControlItemTimeEdit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    dateEditDateRange.Properties.Buttons[0].Visible = true;
                    dateEditDateRange.Properties.Buttons[1].Visible = false;
                    dateEditDateRange.Properties.Buttons[2].Visible = false;
                    dateEditDateRange.Properties.DisplayFormat.FormatString = "dd-MM-yyyy";
                    dateEditDateRange.Properties.EditFormat.FormatString = "dd-MM-yyyy";
                    dateEditDateRange.Properties.EditMask = "dd-MM-yyyy";
                    localTimeEditTimeRange.Properties.DisplayFormat.FormatString = "HH:mm";
                    localTimeEditTimeRange.Properties.EditFormat.FormatString = "HH:mm";
                    localTimeEditTimeRange.Properties.EditMask = "HH:mm";
                    break;
            }
        }

        /// <summary>
        /// Runs whenever the time editor formats its value and overwrites the display and edit
        /// formats set elsewhere. The edit mask is not changed here.
        /// </summary>
        private void LocalTimeEditTimeRange_FormatEditValue(object sender, ConvertEditValueEventArgs e)
        {
            // With no selected item, the formats set by SetFilterType or the combo handler stay in
            // place.
            if (comboBoxDateRange.SelectedItem == null)
            {
                return;
            }
            // Keeps an existing "HHa" prefix and only switches between hours alone, when Hour is
            // selected, and hours with minutes for any other item. The choice follows the combo's
            // selected item in every FilterType.
            if (((LocalTimeEdit)sender).Properties.DisplayFormat.FormatString.StartsWith("HHa"))
            {
                // Enum.Parse throws if the selected text matches no ComboValue label.
                if ((ComboValue)Enum.Parse(typeof(ComboValue), GetFieldNameInEnumComboValues(comboBoxDateRange.SelectedItem.ToString())) == ComboValue.Hour)
                {
                    ((LocalTimeEdit)sender).Properties.DisplayFormat.FormatString = "HHa";
                    ((LocalTimeEdit)sender).Properties.EditFormat.FormatString = "HHa";
                }
                else
                {
                    ((LocalTimeEdit)sender).Properties.DisplayFormat.FormatString = "HHa:mm";
                    ((LocalTimeEdit)sender).Properties.EditFormat.FormatString = "HHa:mm";

                }
            }
            else
            {
                if ((ComboValue)Enum.Parse(typeof(ComboValue), GetFieldNameInEnumComboValues(comboBoxDateRange.SelectedItem.ToString())) == ComboValue.Hour)
                {
                    ((LocalTimeEdit)sender).Properties.DisplayFormat.FormatString = "HH";
                    ((LocalTimeEdit)sender).Properties.EditFormat.FormatString = "HH";
                }
                else
                {
                    ((LocalTimeEdit)sender).Properties.DisplayFormat.FormatString = "HH:mm";
                    ((LocalTimeEdit)sender).Properties.EditFormat.FormatString = "HH:mm";

                }
            }
        }

        /// <summary>
        /// The calendar drop-down button matches neither branch, so the editor handles it on its
        /// own.
        /// </summary>
        private void DateEditDateRange_Properties_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.SpinLeft)
            {
                // The date editor's display format decides the step: a year when it is exactly
                // "yyyy", a month otherwise. After SetFilterType, the spin buttons are visible
                // only in Year and Month modes, where the format is "yyyy" or "MM-yyyy".
                if (dateEditDateRange.Properties.DisplayFormat.FormatString == "yyyy")
                {
                    // AddYears moves a leap day into a non-leap year as the 28th.
                    dateEditDateRange.DateTime = dateEditDateRange.DateTime.AddYears(-1);
                }
                else
                {
                    // AddMonths clamps to the target month's length, so stepping back from the
                    // 31st into a 30-day month lands on the 30th.
                    dateEditDateRange.DateTime = dateEditDateRange.DateTime.AddMonths(-1);
                }
            }
            else if (e.Button.Kind == ButtonPredefines.SpinRight)
            {
                // The step choice mirrors SpinLeft, only forward.
                if (dateEditDateRange.Properties.DisplayFormat.FormatString == "yyyy")
                {
                    dateEditDateRange.DateTime = dateEditDateRange.DateTime.AddYears(1);
                }
                else
                {
                    dateEditDateRange.DateTime = dateEditDateRange.DateTime.AddMonths(1);
                }
            }
        }

        /// <summary>
        /// The components container is disposed only on an explicit dispose. base.Dispose runs in
        /// both cases and comes last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of the three date editor buttons here fixes the indices 0, 1 and 2 used in
        /// SetFilterType and in the combo handler.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            comboBoxDateRange = new DevExpress.XtraEditors.ComboBoxEdit();
            DateRangeFilterBlockLayout = new DevExpress.XtraLayout.LayoutControl();
            localTimeEditTimeRange = new Obvetor.ObraTix.GUIFramework.Controls.LocalTimeEdit(components);
            dateEditDateRange = new DevExpress.XtraEditors.DateEdit();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemTimeEdit = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemDateEdit = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemComboBox = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(comboBoxDateRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(DateRangeFilterBlockLayout)).BeginInit();
            DateRangeFilterBlockLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(localTimeEditTimeRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dateEditDateRange.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dateEditDateRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemTimeEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemDateEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemComboBox)).BeginInit();
            SuspendLayout();
            // 
            // comboBoxDateRange
            // 
            comboBoxDateRange.Location = new System.Drawing.Point(2, 2);
            comboBoxDateRange.Name = "comboBoxDateRange";
            comboBoxDateRange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            comboBoxDateRange.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            comboBoxDateRange.Size = new System.Drawing.Size(171, 20);
            comboBoxDateRange.StyleController = DateRangeFilterBlockLayout;
            comboBoxDateRange.TabIndex = 1;
            comboBoxDateRange.SelectedIndexChanged += new System.EventHandler(ComboBoxDateRange_SelectedIndexChanged);
            // 
            // DateRangeFilterBlockLayout
            // 
            DateRangeFilterBlockLayout.Controls.Add(localTimeEditTimeRange);
            DateRangeFilterBlockLayout.Controls.Add(dateEditDateRange);
            DateRangeFilterBlockLayout.Controls.Add(comboBoxDateRange);
            DateRangeFilterBlockLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            DateRangeFilterBlockLayout.Location = new System.Drawing.Point(0, 0);
            DateRangeFilterBlockLayout.Margin = new System.Windows.Forms.Padding(0);
            DateRangeFilterBlockLayout.Name = "DateRangeFilterBlockLayout";
            DateRangeFilterBlockLayout.Root = layoutControlGroup1;
            DateRangeFilterBlockLayout.Size = new System.Drawing.Size(175, 48);
            DateRangeFilterBlockLayout.TabIndex = 4;
            // 
            // localTimeEditTimeRange
            // 
            localTimeEditTimeRange.BoundDate = new System.DateTime(((long)(0)));
            localTimeEditTimeRange.BoundDateEdit = dateEditDateRange;
            localTimeEditTimeRange.EditValue = new System.DateTime(((long)(0)));
            localTimeEditTimeRange.Location = new System.Drawing.Point(103, 26);
            localTimeEditTimeRange.Name = "localTimeEditTimeRange";
            localTimeEditTimeRange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            localTimeEditTimeRange.Properties.DisplayFormat.FormatString = "HH:mm:ss";
            localTimeEditTimeRange.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            localTimeEditTimeRange.Properties.EditFormat.FormatString = "HH:mm:ss";
            localTimeEditTimeRange.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            localTimeEditTimeRange.Size = new System.Drawing.Size(70, 20);
            localTimeEditTimeRange.StyleController = DateRangeFilterBlockLayout;
            localTimeEditTimeRange.TabIndex = 3;
            localTimeEditTimeRange.FormatEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(LocalTimeEditTimeRange_FormatEditValue);
            // 
            // dateEditDateRange
            // 
            dateEditDateRange.EditValue = null;
            dateEditDateRange.Location = new System.Drawing.Point(2, 26);
            dateEditDateRange.Name = "dateEditDateRange";
            dateEditDateRange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.SpinLeft, "", -1, true, true, true, DevExpress.XtraEditors.ImageLocation.MiddleLeft, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.SpinRight)});
            dateEditDateRange.Properties.DisplayFormat.FormatString = "d";
            dateEditDateRange.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            dateEditDateRange.Properties.EditFormat.FormatString = "d";
            dateEditDateRange.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            dateEditDateRange.Properties.Mask.EditMask = "";
            dateEditDateRange.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            dateEditDateRange.Properties.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(DateEditDateRange_Properties_ButtonPressed);
            dateEditDateRange.Size = new System.Drawing.Size(97, 20);
            dateEditDateRange.StyleController = DateRangeFilterBlockLayout;
            dateEditDateRange.TabIndex = 2;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItemTimeEdit,
            layoutControlItemDateEdit,
            layoutControlItemComboBox});
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup1.Size = new System.Drawing.Size(175, 48);
            layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup1.Text = "layoutControlGroup1";
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItemTimeEdit
            // 
            layoutControlItemTimeEdit.Control = localTimeEditTimeRange;
            layoutControlItemTimeEdit.CustomizationFormText = "layoutControlItemTimeEdit";
            layoutControlItemTimeEdit.Location = new System.Drawing.Point(101, 24);
            layoutControlItemTimeEdit.Name = "layoutControlItemTimeEdit";
            layoutControlItemTimeEdit.Size = new System.Drawing.Size(74, 24);
            layoutControlItemTimeEdit.Text = "layoutControlItemTimeEdit";
            layoutControlItemTimeEdit.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemTimeEdit.TextToControlDistance = 0;
            layoutControlItemTimeEdit.TextVisible = false;
            // 
            // layoutControlItemDateEdit
            // 
            layoutControlItemDateEdit.Control = dateEditDateRange;
            layoutControlItemDateEdit.CustomizationFormText = "layoutControlItemDateEdit";
            layoutControlItemDateEdit.Location = new System.Drawing.Point(0, 24);
            layoutControlItemDateEdit.Name = "layoutControlItemDateEdit";
            layoutControlItemDateEdit.Size = new System.Drawing.Size(101, 24);
            layoutControlItemDateEdit.Text = "layoutControlItemDateEdit";
            layoutControlItemDateEdit.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemDateEdit.TextToControlDistance = 0;
            layoutControlItemDateEdit.TextVisible = false;
            // 
            // layoutControlItemComboBox
            // 
            layoutControlItemComboBox.Control = comboBoxDateRange;
            layoutControlItemComboBox.CustomizationFormText = "layoutControlItemComboBox";
            layoutControlItemComboBox.Location = new System.Drawing.Point(0, 0);
            layoutControlItemComboBox.Name = "layoutControlItemComboBox";
            layoutControlItemComboBox.Size = new System.Drawing.Size(175, 24);
            layoutControlItemComboBox.Text = "layoutControlItemComboBox";
            layoutControlItemComboBox.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemComboBox.TextToControlDistance = 0;
            layoutControlItemComboBox.TextVisible = false;
            // 
            // DateRangeFilterBlock
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(DateRangeFilterBlockLayout);
            Name = "DateRangeFilterBlock";
            Size = new System.Drawing.Size(175, 48);
            ((System.ComponentModel.ISupportInitialize)(comboBoxDateRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(DateRangeFilterBlockLayout)).EndInit();
            DateRangeFilterBlockLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(localTimeEditTimeRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dateEditDateRange.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dateEditDateRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemTimeEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemDateEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemComboBox)).EndInit();
            ResumeLayout(false);
        }
    }
}
