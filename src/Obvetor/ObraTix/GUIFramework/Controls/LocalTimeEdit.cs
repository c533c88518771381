/*
 * A DevExpress time editor that joins the typed time with a bound date and stores the result as a
 * local DateTime that accounts for daylight saving. The date comes from BoundDateEdit if set,
 * otherwise from BoundDate. The EditValue setter builds a UTC value from that date and the typed
 * hour, minute and second, subtracts the standard offset (plus the DST delta in summer) and
 * converts it to local time. Changing the bound date sends the current value through that setter
 * again. At the hour of a DST change, OnEditValueChanged switches the formats, and CheckDSTChange
 * either warns about an hour that doesn't exist or asks whether an ambiguous hour is summer time.
 */
namespace Obvetor.ObraTix.GUIFramework.Controls {
    using DevExpress.XtraEditors;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    /// <summary>
    /// Represents a time and date editor for handling local time for indicated date by boundDate
    /// </summary>
    public class LocalTimeEdit : DevExpress.XtraEditors.TimeEdit {
        /// <summary>
        /// This is returned by EditValue whenever the base holds a DateTime. Ticks 0 is
        /// DateTime.MinValue and stands for "empty".
        /// </summary>
        private System.DateTime localEditValue = new DateTime(0, DateTimeKind.Local);
        /// <summary>
        /// Its default equals DateTime.MinValue, which the EditValue setter treats as "no bound
        /// date yet".
        /// </summary>
        private System.DateTime boundDate = new DateTime(0, DateTimeKind.Local);
        private DevExpress.XtraEditors.DateEdit boundDateEdit = null;
        
        /// <summary>
        /// Holds whole hours only and is read once at construction, so +5:30 gives 5.
        /// </summary>
        private int localTimeOffset = TimeZoneInfo.Local.BaseUtcOffset.Hours;
        private string timeFormat = "HH:mm:ss";
        /// <summary>
        /// The DST shift in hours for the business-time year, fixed at construction; for example, 1
        /// in a zone that moves its clocks by one hour.
        /// </summary>
        private int localTimeDelta = TimeZone.CurrentTimeZone.GetDaylightChanges(Framework.GetBusinessTime().Year).Delta.Hours;
        /// <summary>
        /// Set by the EditValue setter for the last standard-time hour before DST starts, and used
        /// up by CheckDSTChange.
        /// </summary>
        private bool showWrongHourMsg = false;

        public LocalTimeEdit()
            : base() {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor with field for DateEdit object in order to register control in IDE container
        /// </summary>
        /// <param name="container">DateEdit control container</param>
        public LocalTimeEdit(System.ComponentModel.IContainer container) {
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Assigning the same date does nothing. A different date re-applies the current time to it
        /// through BoundDateChanged.
        /// </summary>
        public DateTime BoundDate {
            get {
                return boundDate;
            }
            set {
                if (!value.Equals(boundDate)) {
                    boundDate = value;
                    BoundDateChanged();
                }
            }
        }

        /// <summary>
        /// The old editor is unsubscribed first, so only one DateEdit drives updates. Once set, its
        /// DateTime takes precedence over BoundDate.
        /// </summary>
        public DevExpress.XtraEditors.DateEdit BoundDateEdit {
            get {
                return boundDateEdit;
            }
            set {
                if (boundDateEdit != null) {
                    boundDateEdit.EditValueChanged -= BoundDateEdit_EditValueChanged;
                }
                boundDateEdit = value;
                if (boundDateEdit != null) {
                    boundDateEdit.EditValueChanged += BoundDateEdit_EditValueChanged;
                }
            }
        }

        public override object EditValue {
            get {
                if (base.EditValue is DateTime) {
                    return localEditValue;
                } else {
                    return base.EditValue;
                }
            }
            set {
                if (value is DateTime) {
                    // The first DateTime assigned without any bound date supplies its own date
                    // part.
                    if (boundDateEdit == null && boundDate == DateTime.MinValue) {
                        boundDate = (DateTime)value;
                    }
                    DateTime editValue = (DateTime)value;
                    DateTime currentBoundDate = boundDateEdit != null ? boundDateEdit.DateTime : boundDate;
                    // Only the hour, minute and second come from the value; milliseconds are
                    // dropped and the date comes from the bound date.
                    DateTime utcValue = new DateTime(currentBoundDate.Year, currentBoundDate.Month, currentBoundDate.Day, editValue.Hour, editValue.Minute, editValue.Second, 0, DateTimeKind.Utc);
                    // Values this close to MinValue are stored as empty, because subtracting the
                    // offset would go below DateTime.MinValue and throw.
                    if (utcValue < DateTime.MinValue.AddHours(2)) {
                        localEditValue = new DateTime(0, DateTimeKind.Local);
                    } else if (editValue.IsDaylightSavingTime()) {
                        // With offset 1 and delta 1, a typed 14:00 gives 12:00 UTC, which converts
                        // back to 14:00 local in summer.
                        localEditValue = utcValue.AddHours(0 - localTimeOffset - localTimeDelta).ToLocalTime();
                    } else {
                        // This guard keeps AddHours(1) below DateTime.MaxValue.
                        if (editValue < DateTime.MaxValue.AddHours(-1)) {
                            // True only when this hour is standard time and the next hour is DST.
                            // A later assignment in this branch clears it again.
                            showWrongHourMsg = !editValue.IsDaylightSavingTime() && editValue.AddHours(1).IsDaylightSavingTime();
                        }
                        // With offset 1, 14:00 gives 13:00 UTC, which is 14:00 local in winter.
                        localEditValue = utcValue.AddHours(0 - localTimeOffset).ToLocalTime();
                    }
                    base.EditValue = localEditValue;
                    OnEditValueChanged();
                } else {
                    base.EditValue = value;
                }
            }
        }

        public string TimeFormat {
            get {
                return timeFormat;
            }
            set {
                timeFormat = value;
            }
        }

        protected override void OnEditValueChanged() {
            base.OnEditValueChanged();
            // The first check keeps AddHours(-1) above MinValue. A match means the hour equals the
            // DST start hour and the previous hour is DST. In that case the default "HH:mm:ss" is
            // lower-cased and becomes "HHa:mm:ss"; ToLower affects every letter of a custom
            // format.
            if (Time >= DateTime.MinValue.AddHours(1) && Time.Hour == TimeZone.CurrentTimeZone.GetDaylightChanges(Framework.GetBusinessTime().Year).Start.Hour && Time.AddHours(-1).IsDaylightSavingTime() && !Time.IsDaylightSavingTime()) {
                Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                Properties.DisplayFormat.FormatString = timeFormat.ToLower().Replace("hh", "HHa");
                Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                Properties.EditFormat.FormatString = timeFormat.ToLower().Replace("hh", "HHa");
                Properties.EditMask = timeFormat.ToLower().Replace("hh", "HHa");
            } else {
                Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                Properties.DisplayFormat.FormatString = timeFormat;
                Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                Properties.EditFormat.FormatString = timeFormat;
                Properties.EditMask = timeFormat;
            }
        }

        protected override void OnLeave(EventArgs e) {
            // This runs before base.OnLeave, so Leave subscribers already see the corrected value.
            CheckDSTChange();
            base.OnLeave(e);
        }

        private void CheckDSTChange() {
            // A pending warning about a non-existent hour is shown once and cleared, and the
            // ambiguity question is skipped on this pass.
            if (showWrongHourMsg) {                
                XtraMessageBox.Show("Ze względu na zmianę czasu wprowadzona godzina nie istnieje.\nZostanie ona automatycznie zmieniona na godzinę 3.", "Błędna godzina", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                showWrongHourMsg = false;
                return;
            }                        
            // The hour matches the DST start hour and sits on either side of a DST boundary.
            if (base.EditValue is DateTime && Time >= DateTime.MinValue.AddHours(1) && Time.Hour == TimeZone.CurrentTimeZone.GetDaylightChanges(Framework.GetBusinessTime().Year).Start.Hour
                && ((Time.AddHours(-1).IsDaylightSavingTime() && !Time.IsDaylightSavingTime()) || (Time.IsDaylightSavingTime() && !Time.AddHours(1).IsDaylightSavingTime())))
            {
                DateTime time = Time;
                DateTime boundDateTemp = boundDateEdit != null ? boundDateEdit.DateTime : boundDate;
                // Yes subtracts the offset plus the delta, No only the offset. Both write
                // base.EditValue directly, so the setter's own DST detection can't override the
                // answer.
                if (XtraMessageBox.Show("Wprowadzona godzina nie jest jednoznaczna z powodu zmiany czasu.\nCzy wprowadzona godzina powinna być traktowana jako czas letni ?", "Określenie przesunięcia czasu", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                    DateTime utcValue = new DateTime(boundDateTemp.Year, boundDateTemp.Month, boundDateTemp.Day, time.Hour, time.Minute, time.Second, 0, DateTimeKind.Utc);
                    DateTime temp = utcValue.AddHours(0 - localTimeOffset - localTimeDelta);
                    localEditValue = temp.ToLocalTime();
                    base.EditValue = localEditValue;
                    OnEditValueChanged();
                } else {
                    DateTime utcValue = new DateTime(boundDateTemp.Year, boundDateTemp.Month, boundDateTemp.Day, time.Hour, time.Minute, time.Second, 0, DateTimeKind.Utc);
                    DateTime temp = utcValue.AddHours(0 - localTimeOffset);
                    localEditValue = temp.ToLocalTime();
                    base.EditValue = localEditValue;
                    OnEditValueChanged();
                }
            }
        }

        private void BoundDateEdit_EditValueChanged(object sender, EventArgs e) {
            // A cleared DateEdit is ignored, so the conversion always has a date to use.
            if (boundDateEdit != null && boundDateEdit.EditValue != null) {
                BoundDateChanged();
            }
        }

        private void BoundDateChanged() {
            if (!(base.EditValue is DateTime)) {
                return;
            }
            DateTime tempLocal = localEditValue;
            // Sends the current local value back through the EditValue setter so its time is
            // combined with the new bound date.
            EditValue = localEditValue;
            if (localEditValue.IsDaylightSavingTime() && !tempLocal.IsDaylightSavingTime()) {        //jest sezon letni i przy przejściu zmienił się czas
                EditValue = localEditValue.AddHours(0 - localTimeOffset);                            //dodajemy offset zgodnie z nowym czasem
            } else if (!localEditValue.IsDaylightSavingTime() && tempLocal.IsDaylightSavingTime()) { //jest sezon zimowy i przy przejściu zmienił się czas
                EditValue = localEditValue.AddHours(localTimeOffset);                                 //dodajemy offset zgodnie z nowym czasem
            }
            // The new date may make the hour non-existent or ambiguous, so the check, and possibly
            // a dialog, runs right away instead of waiting for leave.
            CheckDSTChange();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
