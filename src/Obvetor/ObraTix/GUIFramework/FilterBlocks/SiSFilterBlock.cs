/*
 * Provides a WinForms panel of DevExpress editors and turns what the user typed into filter
 * conditions for records of swd_bsis_bsis. Each non-empty text box, and the checkbox when ticked,
 * adds one condition to a FilterSimple<string>; that filter uses the join logic last set through
 * FilterLogic. The details box instead adds a raw UNION subquery that searches vehicle, equipment,
 * chemical and logistics tables. GetFilter wraps the conditions in a fixed select over the bsis
 * and store aliases, while GetFilterFast takes both aliases from its caller and returns the bare
 * filter. IsFilterActive, Clear and both builders read the same controls, so a new input must be
 * handled in all four.
 */
using System;
using Obvetor.ObraTix.Filters;
using System.Linq;
using System.Text;
using System.Windows.Forms;


namespace Obvetor.ObraTix.GUIFramework.FilterBlocks
{
    /// <summary>
    /// Holds all of its filter state in the editor controls and in filterLogic; the settings save
    /// and restore part of IFilterComponent is not supported and throws.
    /// </summary>
    public class SiSFilterBlock : AbstractFilterBlock, IFilterComponent, ISimpleFilterComponent
    {
        /// <summary>
        /// Copied into each FilterSimple at build time, so a change only affects filters built
        /// afterwards; stays AND unless a caller sets FilterLogic.
        /// </summary>
        private EnumFilterLogic filterLogic = EnumFilterLogic.AND;

        /// <summary>
        /// Every other member reads the control fields, and InitializeComponent is what creates
        /// them, so nothing here may run before it.
        /// </summary>
        public SiSFilterBlock()
            : base()
        {
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// Write-only: callers can set the join logic for later builds but cannot read it back.
        /// </summary>
        public EnumFilterLogic FilterLogic
        {
            set { this.filterLogic = value; }
        }

        #endregion

        #region AbstractFilterBlock implementation

        /// <summary>
        /// True when at least one input would add a condition to a filter built now, meaning any of
        /// the seven text boxes has text or the checkbox is ticked.
        /// </summary>
        public override bool IsFilterActive
        {
            get
            {
                // The cryptonym box also counts as empty when it shows "__ ___-__", the same shape
                // as its "LL 000-00" mask with every slot unfilled; example: all boxes empty,
                // cryptonym showing "__ ___-__", checkbox off, so the inner AND is true and the
                // property returns false.
                return !(!checkEditIsKG.Checked &&
                    (String.IsNullOrEmpty(this.textEditCryptonym.Text) || "__ ___-__".Equals(this.textEditCryptonym.Text)) &&
                    String.IsNullOrEmpty(this.textEditDetails.Text) &&
                    String.IsNullOrEmpty(this.textEditIndex.Text) &&
                    String.IsNullOrEmpty(this.textEditLocalization.Text) &&
                    String.IsNullOrEmpty(this.textEditName.Text) &&
                    String.IsNullOrEmpty(this.textEditOperateNumber.Text) &&
                    String.IsNullOrEmpty(this.textEditStore.Text));
            }
        }

        #endregion

        #region IFilterComponent and ISimpleFilterComponent implementation

        /// <summary>
        /// Always throws NotSupportedException, so this block cannot hand its state to the settings
        /// interface.
        /// </summary>
        public IFilterComponentSettings GetUpdatedSettings()
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Always throws NotSupportedException, so callers that treat this block as an
        /// IFilterComponent must not use it to restore a saved state.
        /// </summary>
        public void RestoreComponent(IFilterComponentSettings settings)
        {
            throw new System.NotSupportedException();
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Resets every input that IsFilterActive reads, so afterwards that property returns false
        /// whether the cryptonym box reads back as empty text or as its mask placeholder.
        /// </summary>
        public override void Clear()
        {
            this.textEditCryptonym.Text = string.Empty;
            this.textEditIndex.Text = string.Empty;
            this.textEditLocalization.Text = string.Empty;
            this.textEditName.Text = string.Empty;
            this.textEditOperateNumber.Text = string.Empty;
            this.textEditStore.Text = string.Empty;
            this.textEditDetails.Text = string.Empty;
            // Unticking removes the f_in_voivodeship_base condition from the next build.
            this.checkEditIsKG.Checked = false;
        }

        /// <summary>
        /// Builds a FilterList holding one FilterSimple whose conditions name the aliases bsis and
        /// store. It then passes a fixed select over those aliases, together with the caller's
        /// prefix, to AddSelectIn. The same prefix also stands before id in the details subquery.
        /// When no input is filled, fbsis holds no conditions, but it and the select are still
        /// added.
        /// </summary>
        public IFilterList GetFilter(string prefix)
        {


            FilterList fl = new FilterList();
            FilterSimple<string> fbsis = new FilterSimple<string>();
            fbsis.FilterLogic = filterLogic;
            // Conditions for the bsis table are added while Prefix is "bsis.", the alias that the
            // select built at the end of this method gives to swd_bsis_bsis.
            fbsis.Prefix = "bsis.";
            // Each text box is added only when non-empty. Apostrophes are doubled, the SQL way of
            // writing a quote inside a quoted literal, because the value goes between the "'"
            // delimiters given to Add; example: O'Neil becomes O''Neil.
            if (!String.IsNullOrEmpty(this.textEditName.Text))
            {
                fbsis.Add(this.textEditName.Text.Replace("'", "''"), "eq_name", "'", true);
            }
            if (!String.IsNullOrEmpty(this.textEditOperateNumber.Text))
            {
                fbsis.Add(this.textEditOperateNumber.Text.Replace("'", "''"), "operative_no", "'", true);
            }
            // The cryptonym follows the same path, but its untouched mask text "__ ___-__" is
            // skipped, and it calls the longer Add overload with three extra false arguments.
            if (!String.IsNullOrEmpty(this.textEditCryptonym.Text) && this.textEditCryptonym.Text != "__ ___-__")
            {
                fbsis.Add(this.textEditCryptonym.Text.Replace("'", "''"), "cryptonym", "'", true, false, false, false);
            }
            if (!String.IsNullOrEmpty(this.textEditLocalization.Text))
            {
                fbsis.Add(this.textEditLocalization.Text.Replace("'", "''"), "location", "'", true);
            }
            if (!String.IsNullOrEmpty(this.textEditIndex.Text))
            {
                fbsis.Add(this.textEditIndex.Text.Replace("'", "''"), "user_index", "'", true);
            }
            // A ticked checkbox adds the fixed value Y for f_in_voivodeship_base; its fourth
            // argument is false here, while every text field passes true.
            if (this.checkEditIsKG.Checked)
            {
                fbsis.Add("Y", "f_in_voivodeship_base", "'", false);
            }

            // The details text becomes one raw phrase, prefix + "id IN (…)", built as a UNION of
            // four selects, one each for bsis_type 2, 3, 4 and 6. Each select keeps only
            // non-deleted rows of its detail table. A record matches when any listed column of its
            // branch contains the text.
            if (!String.IsNullOrEmpty(this.textEditDetails.Text))
            {
                // Only quotes are doubled here; case is left as typed, because each text column
                // comparison applies lower() to both the column and the pattern.
                string details = this.textEditDetails.Text.Replace("'", "''");

                StringBuilder sb = new StringBuilder();

                // Vehicles (bsis_type 2) are left-joined to four dictionary lookups, so that car
                // kind, destination, body type and drive kind names are searchable. Each lookup
                // puts its own f_deleted = 'N' in the join condition, so a deleted entry only
                // drops that name. Because the WHERE clause requires v.f_deleted = 'N', a bsis
                // record with no vehicle row does not match in this branch.
                sb.Append(prefix + "id IN (SELECT bsis.id FROM swd_bsis_bsis bsis \r\n" +
                                    "                                    LEFT OUTER JOIN swd_bsis_vehicles v\r\n" +
                                    "                                    ON bsis.id = v.bsis_id\r\n" +
                                    "                                    LEFT OUTER JOIN swd_cat_dictionary_values car_kind\r\n" +
                                    "                                    ON v.CAR_KIND_ID = car_kind.id\r\n" +
                                    "                                    AND car_kind.f_deleted = 'N'\r\n" +
                                    "                                    LEFT OUTER JOIN swd_cat_dictionary_values dest\r\n" +
                                    "                                    ON v.DESTINATION_ID = dest.id\r\n" +
                                    "                                    AND dest.f_deleted = 'N'\r\n" +
                                    "                                    LEFT OUTER JOIN swd_cat_dictionary_values body_type\r\n" +
                                    "                                    ON v.BODY_TYPE_ID = body_type.id\r\n" +
                                    "                                    AND body_type.f_deleted = 'N'\r\n" +
                                    "                                    LEFT OUTER JOIN swd_cat_dictionary_values drive_kind\r\n" +
                                    "                                    ON v.DRIVE_KIND_ID = drive_kind.id\r\n" +
                                    "                                    AND drive_kind.f_deleted = 'N'\r\n" +
                                    "                                    WHERE bsis.f_deleted = 'N'\r\n" +
                                    "                                    AND bsis.bsis_type = 2\r\n" +
                                    "                                    AND v.f_deleted = 'N'\r\n" +
                                    "                                    AND ");

                // The first condition opens two parentheses, one for the OR group and one for
                // itself. With details ab it reads ((lower(v.INTERNAL_NO) like lower('%ab%')), a
                // case-insensitive substring match anywhere in the column.
                sb.AppendFormat("((lower(v.{0}) like lower('%{1}%'))", "INTERNAL_NO", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "CHASSIS_BRAND", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "BODY_PRODUCER", details);
                sb.AppendFormat(" OR (lower(car_kind.{0}) like lower('%{1}%'))", "NAME", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "CHASSIS_NO", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "CHASSIS_PRODUCE_YEAR", details);
                sb.AppendFormat(" OR (lower(dest.{0}) like lower('%{1}%'))", "NAME", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "CAR_REGISTRATION_NO", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "CHASSIS_TYPE", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "CAR_SIGN", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "VARIETY_SYMBOL", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "ENGINE_NO", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "OPERATION_CODE", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "CHASSIS_MODEL", details);
                sb.AppendFormat(" OR (lower(body_type.{0}) like lower('%{1}%'))", "NAME", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "PARAMETERS", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "ENGINE_TYPE", details);
                // Date columns are compared as text from TO_CHAR in the layout 'DD-MM-YYYY
                // HH:MI:SS', with HH on a 12-hour clock and no lower(). Only digits, dashes,
                // colons and spaces typed in that layout can match, and the column name carries no
                // table alias.
                sb.AppendFormat(" OR (TO_CHAR({0}, 'DD-MM-YYYY HH:MI:SS') like '%{1}%')", "INTRODUCTION_DATE", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "INTRODUCER", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "CREW_COUNT", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "FOAM_QUANTITY", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "CHASSIS_PRODUCER", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "TOTAL_WEIGHT", details);
                sb.AppendFormat(" OR (lower(drive_kind.{0}) like lower('%{1}%'))", "NAME", details);
                sb.AppendFormat(" OR (lower(bsis.{0}) like lower('%{1}%'))", "ADMISSION_CERTIFICATE", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "DESCRIPTION", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "WATER_TANK_CAPACITY", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "POWDER_QUANTITY", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "BODY_PRODUCE_YEAR", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "ENGINE_POWER", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "VEHICLE_PUMP_DESCRIPTION", details);
                sb.AppendFormat(" OR (TO_CHAR({0}, 'DD-MM-YYYY HH:MI:SS') like '%{1}%')", "OVERHAUL_DATE", details);
                // The extra closing parenthesis ends the vehicle OR group opened at INTERNAL_NO;
                // the IN list stays open for the UNION branches.
                sb.AppendFormat(" OR (TO_CHAR({0}, 'DD-MM-YYYY HH:MI:SS') like '%{1}%'))", "INSURANCE_DATE", details);

                // Equipment (bsis_type 3) has a single join, and requiring e.f_deleted = 'N'
                // likewise drops bsis records without an equipment row.
                sb.Append(" UNION SELECT bsis.id FROM swd_bsis_bsis bsis \r\n" +
                                    "                                    LEFT OUTER JOIN swd_bsis_equipments e\r\n" +
                                    "                                    ON bsis.id = e.bsis_id\r\n" +
                                    "                                    WHERE bsis.f_deleted = 'N'\r\n" +
                                    "                                    AND bsis.bsis_type = 3\r\n" +
                                    "                                    AND e.f_deleted = 'N'\r\n" +
                                    "                                    AND ");

                // The group again opens with two parentheses; it closes at ADMISSION_CERTIFICATE
                // with three, for the lower() call, the predicate and the group.
                sb.AppendFormat(" ((lower(e.{0}) like lower('%{1}%'))", "EQ_PRODUCER", details);
                sb.AppendFormat(" OR (lower(e.{0}) like lower('%{1}%'))", "EQ_BRAND", details);
                sb.AppendFormat(" OR (lower(e.{0}) like lower('%{1}%'))", "EQ_TYPE", details);
                sb.AppendFormat(" OR (lower(e.{0}) like lower('%{1}%'))", "EQ_PARAMETERS", details);
                sb.AppendFormat(" OR (lower(e.{0}) like lower('%{1}%'))", "PRODUCE_YEAR", details);
                sb.AppendFormat(" OR (lower(e.{0}) like lower('%{1}%'))", "WEIGTH", details);
                sb.AppendFormat(" OR (lower(e.{0}) like lower('%{1}%'))", "EQ_REGISTRATION_NO", details);
                sb.AppendFormat(" OR (lower(e.{0}) like lower('%{1}%'))", "EQ_ENGINE_NO", details);
                sb.AppendFormat(" OR (lower(e.{0}) like lower('%{1}%'))", "EQ_SERIAL_NO", details);
                sb.AppendFormat(" OR (TO_CHAR({0}, 'DD-MM-YYYY HH:MI:SS') like '%{1}%')", "OVERHAUL_DATE", details);
                sb.AppendFormat(" OR (lower(bsis.{0}) like lower('%{1}%')))", "ADMISSION_CERTIFICATE", details);

                // Chemicals (bsis_type 4) are searched only in their own columns; unlike the other
                // three branches, this list has no bsis ADMISSION_CERTIFICATE condition.
                sb.Append(" UNION SELECT bsis.id FROM swd_bsis_bsis bsis \r\n" +
                                    "                                    LEFT OUTER JOIN swd_bsis_chemicals ch\r\n" +
                                    "                                    ON bsis.id = ch.bsis_id\r\n" +
                                    "                                    WHERE bsis.f_deleted = 'N'\r\n" +
                                    "                                    AND bsis.bsis_type = 4\r\n" +
                                    "                                    AND ch.f_deleted = 'N'\r\n" +
                                    "                                    AND ");

                sb.AppendFormat(" ((lower(ch.{0}) like lower('%{1}%'))", "DENSITY", details);
                sb.AppendFormat(" OR (lower(ch.{0}) like lower('%{1}%'))", "PRODUCE_YEAR", details);
                sb.AppendFormat(" OR (TO_CHAR({0}, 'DD-MM-YYYY HH:MI:SS') like '%{1}%')", "EXPIRY_DATE", details);
                sb.AppendFormat(" OR (lower(ch.{0}) like lower('%{1}%'))", "TRANSPORT_METHOD", details);
                sb.AppendFormat(" OR (lower(ch.{0}) like lower('%{1}%'))", "DELIVERY_CONTRACT", details);
                sb.AppendFormat(" OR (TO_CHAR({0}, 'DD-MM-YYYY HH:MI:SS') like '%{1}%')", "CONTRACT_EXPIRY_DATE", details);
                sb.AppendFormat(" OR (lower(ch.{0}) like lower('%{1}%')))", "DISPOSITION", details);

                // Logistics (bsis_type 6) is the last branch, so bsis_type values other than 2, 3,
                // 4 and 6 never match the details text.
                sb.Append(" UNION SELECT bsis.id FROM swd_bsis_bsis bsis \r\n" +
                                    "                                    LEFT OUTER JOIN swd_bsis_logistics l\r\n" +
                                    "                                    ON bsis.id = l.bsis_id\r\n" +
                                    "                                    WHERE bsis.f_deleted = 'N'\r\n" +
                                    "                                    AND bsis.bsis_type = 6\r\n" +
                                    "                                    AND l.f_deleted = 'N'\r\n" +
                                    "                                    AND ");

                sb.AppendFormat(" ((lower(l.{0}) like lower('%{1}%'))", "TOTAL_WEIGHT", details);
                sb.AppendFormat(" OR (lower(l.{0}) like lower('%{1}%'))", "PRODUCE_YEAR", details);
                sb.AppendFormat(" OR (TO_CHAR({0}, 'DD-MM-YYYY HH:MI:SS') like '%{1}%')", "EXPIRY_DATE", details);
                sb.AppendFormat(" OR (lower(l.{0}) like lower('%{1}%'))", "SERIAL_NO", details);
                sb.AppendFormat(" OR (lower(l.{0}) like lower('%{1}%'))", "FILING_NO", details);
                sb.AppendFormat(" OR (lower(l.{0}) like lower('%{1}%'))", "PRODUCER", details);
                sb.AppendFormat(" OR (lower(l.{0}) like lower('%{1}%'))", "BRAND", details);
                sb.AppendFormat(" OR (lower(l.{0}) like lower('%{1}%'))", "TYPE", details);
                // The four closing parentheses end the lower() call, the predicate, the logistics
                // group and the IN list opened after the prefix at the start. Adding or removing a
                // branch or a column must keep this count balanced.
                sb.AppendFormat(" OR (lower(bsis.{0}) like lower('%{1}%'))))", "ADMISSION_CERTIFICATE", details);

                // The finished subquery goes to fbsis as one phrase beside the per-field
                // conditions, added while Prefix is still "bsis.".
                fbsis.AddPhrase(sb.ToString());
            }

            // Prefix switches to the store alias only after every bsis condition and the details
            // phrase are in; storage_name is the single condition added after the switch.
            fbsis.Prefix = "store.";
            if (!String.IsNullOrEmpty(this.textEditStore.Text))
            {
                fbsis.Add(this.textEditStore.Text.Replace("'", "''"), "storage_name", "'", true);
            }

            // Joins each bsis record to its storage, requires both to be undeleted and keeps only
            // bsis_type above 1. The text ends with WHERE, so the filter conditions are to follow
            // it, and its aliases bsis and store are the ones the two prefixes above name.
            string select = "SELECT bsis.id\r\n" +
                                "                                FROM swd_bsis_bsis bsis\r\n" +
                                "                                JOIN swd_bsis_storages store\r\n" +
                                "                                ON store.id         = bsis.storage_id\r\n" +
                                "                                AND store.f_deleted = 'N'\r\n" +
                                "                                AND bsis.f_deleted = 'N'\r\n" +
                                "                                AND bsis.bsis_type > 1\r\n" +
                                "                                WHERE ";
            // The filter goes into the list first; then AddSelectIn receives the select text and
            // the caller's prefix.
            fl.Add(fbsis);
            fl.AddSelectIn(select, prefix);

            return fl;
        }

        /// <summary>
        /// Builds the same conditions directly into one FilterSimple, without the outer select, and
        /// uses prefixBsis and prefixStorage in place of the fixed "bsis." and "store." aliases.
        /// The caller's query must therefore already join the storage table under prefixStorage.
        /// Unlike GetFilter, the storage condition comes before the details phrase, and the details
        /// text is also lower-cased in C#.
        /// </summary>
        public FilterSimple<string> GetFilterFast(string prefixBsis, string prefixStorage)
        {
            FilterSimple<string> fb = new FilterSimple<string>();
            fb.FilterLogic = filterLogic;
            // Every condition up to the storage switch is added under the caller's bsis prefix.
            fb.Prefix = prefixBsis;
            if (!String.IsNullOrEmpty(this.textEditName.Text))
            {
                fb.Add(this.textEditName.Text.Replace("'", "''"), "eq_name", "'", true);
            }
            if (!String.IsNullOrEmpty(this.textEditOperateNumber.Text))
            {
                fb.Add(this.textEditOperateNumber.Text.Replace("'", "''"), "operative_no", "'", true);
            }
            if (!String.IsNullOrEmpty(this.textEditCryptonym.Text) && this.textEditCryptonym.Text != "__ ___-__")
            {
                fb.Add(this.textEditCryptonym.Text.Replace("'", "''"), "cryptonym", "'", true, false, false, false);
            }
            if (!String.IsNullOrEmpty(this.textEditLocalization.Text))
            {
                fb.Add(this.textEditLocalization.Text.Replace("'", "''"), "location", "'", true);
            }
            if (!String.IsNullOrEmpty(this.textEditIndex.Text))
            {
                fb.Add(this.textEditIndex.Text.Replace("'", "''"), "user_index", "'", true);
            }
            if (this.checkEditIsKG.Checked)
            {
                fb.Add("Y", "f_in_voivodeship_base", "'", false);
            }

            // From here Add uses the storage prefix; storage_name is its only condition.
            fb.Prefix = prefixStorage;
            if (!String.IsNullOrEmpty(this.textEditStore.Text))
            {
                fb.Add(this.textEditStore.Text.Replace("'", "''"), "storage_name", "'", true);
            }

            if (!String.IsNullOrEmpty(this.textEditDetails.Text))
            {
                // ToLower uses the current culture's rules. It does not change which rows the text
                // columns match, since lower() is applied to both sides in SQL anyway.
                string details = this.textEditDetails.Text.Replace("'", "''").ToLower();

                StringBuilder sb = new StringBuilder();

                // Same four-branch subquery as in GetFilter, led by prefixBsis instead of prefix.
                // A column change should be made in both copies so that the two methods keep
                // matching the same records.
                sb.Append(prefixBsis + "id IN (SELECT bsis.id FROM swd_bsis_bsis bsis \r\n" +
                                    "                                    LEFT OUTER JOIN swd_bsis_vehicles v\r\n" +
                                    "                                    ON bsis.id = v.bsis_id\r\n" +
                                    "                                    LEFT OUTER JOIN swd_cat_dictionary_values car_kind\r\n" +
                                    "                                    ON v.CAR_KIND_ID = car_kind.id\r\n" +
                                    "                                    AND car_kind.f_deleted = 'N'\r\n" +
                                    "                                    LEFT OUTER JOIN swd_cat_dictionary_values dest\r\n" +
                                    "                                    ON v.DESTINATION_ID = dest.id\r\n" +
                                    "                                    AND dest.f_deleted = 'N'\r\n" +
                                    "                                    LEFT OUTER JOIN swd_cat_dictionary_values body_type\r\n" +
                                    "                                    ON v.BODY_TYPE_ID = body_type.id\r\n" +
                                    "                                    AND body_type.f_deleted = 'N'\r\n" +
                                    "                                    LEFT OUTER JOIN swd_cat_dictionary_values drive_kind\r\n" +
                                    "                                    ON v.DRIVE_KIND_ID = drive_kind.id\r\n" +
                                    "                                    AND drive_kind.f_deleted = 'N'\r\n" +
                                    "                                    WHERE bsis.f_deleted = 'N'\r\n" +
                                    "                                    AND bsis.bsis_type = 2\r\n" +
                                    "                                    AND v.f_deleted = 'N'\r\n" +
                                    "                                    AND ");

                sb.AppendFormat("((lower(v.{0}) like lower('%{1}%'))", "INTERNAL_NO", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "CHASSIS_BRAND", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "BODY_PRODUCER", details);
                sb.AppendFormat(" OR (lower(car_kind.{0}) like lower('%{1}%'))", "NAME", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "CHASSIS_NO", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "CHASSIS_PRODUCE_YEAR", details);
                sb.AppendFormat(" OR (lower(dest.{0}) like lower('%{1}%'))", "NAME", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "CAR_REGISTRATION_NO", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "CHASSIS_TYPE", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "CAR_SIGN", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "VARIETY_SYMBOL", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "ENGINE_NO", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "OPERATION_CODE", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "CHASSIS_MODEL", details);
                sb.AppendFormat(" OR (lower(body_type.{0}) like lower('%{1}%'))", "NAME", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "PARAMETERS", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "ENGINE_TYPE", details);
                sb.AppendFormat(" OR (TO_CHAR({0}, 'DD-MM-YYYY HH:MI:SS') like '%{1}%')", "INTRODUCTION_DATE", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "INTRODUCER", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "CREW_COUNT", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "FOAM_QUANTITY", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "CHASSIS_PRODUCER", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "TOTAL_WEIGHT", details);
                sb.AppendFormat(" OR (lower(drive_kind.{0}) like lower('%{1}%'))", "NAME", details);
                sb.AppendFormat(" OR (lower(bsis.{0}) like lower('%{1}%'))", "ADMISSION_CERTIFICATE", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "DESCRIPTION", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "WATER_TANK_CAPACITY", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "POWDER_QUANTITY", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "BODY_PRODUCE_YEAR", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "ENGINE_POWER", details);
                sb.AppendFormat(" OR (lower(v.{0}) like lower('%{1}%'))", "VEHICLE_PUMP_DESCRIPTION", details);
                sb.AppendFormat(" OR (TO_CHAR({0}, 'DD-MM-YYYY HH:MI:SS') like '%{1}%')", "OVERHAUL_DATE", details);
                sb.AppendFormat(" OR (TO_CHAR({0}, 'DD-MM-YYYY HH:MI:SS') like '%{1}%'))", "INSURANCE_DATE", details);

                sb.Append(" UNION SELECT bsis.id FROM swd_bsis_bsis bsis \r\n" +
                                    "                                    LEFT OUTER JOIN swd_bsis_equipments e\r\n" +
                                    "                                    ON bsis.id = e.bsis_id\r\n" +
                                    "                                    WHERE bsis.f_deleted = 'N'\r\n" +
                                    "                                    AND bsis.bsis_type = 3\r\n" +
                                    "                                    AND e.f_deleted = 'N'\r\n" +
                                    "                                    AND ");

                sb.AppendFormat(" ((lower(e.{0}) like lower('%{1}%'))", "EQ_PRODUCER", details);
                sb.AppendFormat(" OR (lower(e.{0}) like lower('%{1}%'))", "EQ_BRAND", details);
                sb.AppendFormat(" OR (lower(e.{0}) like lower('%{1}%'))", "EQ_TYPE", details);
                sb.AppendFormat(" OR (lower(e.{0}) like lower('%{1}%'))", "EQ_PARAMETERS", details);
                sb.AppendFormat(" OR (lower(e.{0}) like lower('%{1}%'))", "PRODUCE_YEAR", details);
                sb.AppendFormat(" OR (lower(e.{0}) like lower('%{1}%'))", "WEIGTH", details);
                sb.AppendFormat(" OR (lower(e.{0}) like lower('%{1}%'))", "EQ_REGISTRATION_NO", details);
                sb.AppendFormat(" OR (lower(e.{0}) like lower('%{1}%'))", "EQ_ENGINE_NO", details);
                sb.AppendFormat(" OR (lower(e.{0}) like lower('%{1}%'))", "EQ_SERIAL_NO", details);
                sb.AppendFormat(" OR (TO_CHAR({0}, 'DD-MM-YYYY HH:MI:SS') like '%{1}%')", "OVERHAUL_DATE", details);
                sb.AppendFormat(" OR (lower(bsis.{0}) like lower('%{1}%')))", "ADMISSION_CERTIFICATE", details);

                sb.Append(" UNION SELECT bsis.id FROM swd_bsis_bsis bsis \r\n" +
                                    "                                    LEFT OUTER JOIN swd_bsis_chemicals ch\r\n" +
                                    "                                    ON bsis.id = ch.bsis_id\r\n" +
                                    "                                    WHERE bsis.f_deleted = 'N'\r\n" +
                                    "                                    AND bsis.bsis_type = 4\r\n" +
                                    "                                    AND ch.f_deleted = 'N'\r\n" +
                                    "                                    AND ");

                sb.AppendFormat(" ((lower(ch.{0}) like lower('%{1}%'))", "DENSITY", details);
                sb.AppendFormat(" OR (lower(ch.{0}) like lower('%{1}%'))", "PRODUCE_YEAR", details);
                sb.AppendFormat(" OR (TO_CHAR({0}, 'DD-MM-YYYY HH:MI:SS') like '%{1}%')", "EXPIRY_DATE", details);
                sb.AppendFormat(" OR (lower(ch.{0}) like lower('%{1}%'))", "TRANSPORT_METHOD", details);
                sb.AppendFormat(" OR (lower(ch.{0}) like lower('%{1}%'))", "DELIVERY_CONTRACT", details);
                sb.AppendFormat(" OR (TO_CHAR({0}, 'DD-MM-YYYY HH:MI:SS') like '%{1}%')", "CONTRACT_EXPIRY_DATE", details);
                sb.AppendFormat(" OR (lower(ch.{0}) like lower('%{1}%')))", "DISPOSITION", details);

                sb.Append(" UNION SELECT bsis.id FROM swd_bsis_bsis bsis \r\n" +
                                    "                                    LEFT OUTER JOIN swd_bsis_logistics l\r\n" +
                                    "                                    ON bsis.id = l.bsis_id\r\n" +
                                    "                                    WHERE bsis.f_deleted = 'N'\r\n" +
                                    "                                    AND bsis.bsis_type = 6\r\n" +
                                    "                                    AND l.f_deleted = 'N'\r\n" +
                                    "                                    AND ");

                sb.AppendFormat(" ((lower(l.{0}) like lower('%{1}%'))", "TOTAL_WEIGHT", details);
                sb.AppendFormat(" OR (lower(l.{0}) like lower('%{1}%'))", "PRODUCE_YEAR", details);
                sb.AppendFormat(" OR (TO_CHAR({0}, 'DD-MM-YYYY HH:MI:SS') like '%{1}%')", "EXPIRY_DATE", details);
                sb.AppendFormat(" OR (lower(l.{0}) like lower('%{1}%'))", "SERIAL_NO", details);
                sb.AppendFormat(" OR (lower(l.{0}) like lower('%{1}%'))", "FILING_NO", details);
                sb.AppendFormat(" OR (lower(l.{0}) like lower('%{1}%'))", "PRODUCER", details);
                sb.AppendFormat(" OR (lower(l.{0}) like lower('%{1}%'))", "BRAND", details);
                sb.AppendFormat(" OR (lower(l.{0}) like lower('%{1}%'))", "TYPE", details);
                sb.AppendFormat(" OR (lower(bsis.{0}) like lower('%{1}%'))))", "ADMISSION_CERTIFICATE", details);

                // Added after Prefix already holds prefixStorage; the phrase carries prefixBsis
                // itself in front of id.
                fb.AddPhrase(sb.ToString());
            }
            // Returned without a FilterList or select wrapper, so the caller places these
            // conditions into its own query.
            return fb;
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when it was assigned; the editors in Controls
            // are disposed by the base Control class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on both the disposing and the finalizer path, so base cleanup always happens.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.textEditOperateNumber = new DevExpress.XtraEditors.TextEdit();
            this.textEditLocalization = new DevExpress.XtraEditors.TextEdit();
            this.textEditIndex = new DevExpress.XtraEditors.TextEdit();
            this.textEditStore = new DevExpress.XtraEditors.TextEdit();
            this.checkEditIsKG = new DevExpress.XtraEditors.CheckEdit();
            this.textEditCryptonym = new DevExpress.XtraEditors.TextEdit();
            this.textEditDetails = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditOperateNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLocalization.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditIndex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStore.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditIsKG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCryptonym.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDetails.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(3, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(89, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Dane podstawowe";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(69, 28);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(32, 13);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Nazwa";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(13, 54);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(88, 13);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "Numer operacyjny";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(53, 80);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(48, 13);
            this.labelControl4.TabIndex = 3;
            this.labelControl4.Text = "Kryptonim";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(4, 106);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(97, 13);
            this.labelControl5.TabIndex = 4;
            this.labelControl5.Text = "Miejsce składowania";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(69, 132);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(32, 13);
            this.labelControl6.TabIndex = 5;
            this.labelControl6.Text = "Indeks";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(58, 158);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(43, 13);
            this.labelControl7.TabIndex = 6;
            this.labelControl7.Text = "Magazyn";
            // 
            // textEditName
            // 
            this.textEditName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditName.Location = new System.Drawing.Point(116, 25);
            this.textEditName.Name = "textEditName";
            this.textEditName.Properties.MaxLength = 240;
            this.textEditName.Size = new System.Drawing.Size(77, 20);
            this.textEditName.TabIndex = 7;
            // 
            // textEditOperateNumber
            // 
            this.textEditOperateNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditOperateNumber.Location = new System.Drawing.Point(116, 51);
            this.textEditOperateNumber.Name = "textEditOperateNumber";
            this.textEditOperateNumber.Properties.MaxLength = 240;
            this.textEditOperateNumber.Size = new System.Drawing.Size(77, 20);
            this.textEditOperateNumber.TabIndex = 8;
            // 
            // textEditLocalization
            // 
            this.textEditLocalization.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditLocalization.Location = new System.Drawing.Point(116, 103);
            this.textEditLocalization.Name = "textEditLocalization";
            this.textEditLocalization.Properties.MaxLength = 240;
            this.textEditLocalization.Size = new System.Drawing.Size(77, 20);
            this.textEditLocalization.TabIndex = 10;
            // 
            // textEditIndex
            // 
            this.textEditIndex.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditIndex.Location = new System.Drawing.Point(116, 129);
            this.textEditIndex.Name = "textEditIndex";
            this.textEditIndex.Properties.MaxLength = 240;
            this.textEditIndex.Size = new System.Drawing.Size(77, 20);
            this.textEditIndex.TabIndex = 11;
            // 
            // textEditStore
            // 
            this.textEditStore.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditStore.Location = new System.Drawing.Point(116, 155);
            this.textEditStore.Name = "textEditStore";
            this.textEditStore.Properties.MaxLength = 240;
            this.textEditStore.Size = new System.Drawing.Size(77, 20);
            this.textEditStore.TabIndex = 12;
            // 
            // checkEditIsKG
            // 
            this.checkEditIsKG.Location = new System.Drawing.Point(13, 213);
            this.checkEditIsKG.Name = "checkEditIsKG";
            this.checkEditIsKG.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEditIsKG.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.checkEditIsKG.Properties.Caption = "Baza wojewódzka";
            this.checkEditIsKG.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEditIsKG.Size = new System.Drawing.Size(120, 19);
            this.checkEditIsKG.TabIndex = 13;
            // 
            // textEditCryptonym
            // 
            this.textEditCryptonym.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditCryptonym.CausesValidation = false;
            this.textEditCryptonym.EditValue = "";
            this.textEditCryptonym.Location = new System.Drawing.Point(116, 77);
            this.textEditCryptonym.Name = "textEditCryptonym";
            this.textEditCryptonym.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textEditCryptonym.Properties.Mask.EditMask = "LL 000-00";
            this.textEditCryptonym.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.textEditCryptonym.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditCryptonym.Properties.MaxLength = 25;
            this.textEditCryptonym.Size = new System.Drawing.Size(77, 20);
            this.textEditCryptonym.TabIndex = 14;
            // 
            // textEditDetails
            // 
            this.textEditDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditDetails.Location = new System.Drawing.Point(116, 181);
            this.textEditDetails.Name = "textEditDetails";
            this.textEditDetails.Properties.MaxLength = 240;
            this.textEditDetails.Size = new System.Drawing.Size(77, 20);
            this.textEditDetails.TabIndex = 15;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(12, 184);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(89, 13);
            this.labelControl8.TabIndex = 16;
            this.labelControl8.Text = "Dane szczegółowe";
            // 
            // SiSFilterBlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.textEditDetails);
            this.Controls.Add(this.textEditCryptonym);
            this.Controls.Add(this.checkEditIsKG);
            this.Controls.Add(this.textEditStore);
            this.Controls.Add(this.textEditIndex);
            this.Controls.Add(this.textEditLocalization);
            this.Controls.Add(this.textEditOperateNumber);
            this.Controls.Add(this.textEditName);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Name = "SiSFilterBlock";
            this.Size = new System.Drawing.Size(196, 235);
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditOperateNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLocalization.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditIndex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStore.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditIsKG.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCryptonym.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDetails.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region GUI controls

        /// <summary>
        /// Static captions; apart from the designer layout, no code in this class uses them.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        /// <summary>
        /// Each text box maps to one column: name to eq_name, operate number to operative_no,
        /// localization to location, index to user_index and store to storage_name. Each has
        /// MaxLength 240.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraEditors.TextEdit textEditOperateNumber;
        private DevExpress.XtraEditors.TextEdit textEditLocalization;
        private DevExpress.XtraEditors.TextEdit textEditIndex;
        private DevExpress.XtraEditors.TextEdit textEditStore;
        /// <summary>
        /// When ticked, adds f_in_voivodeship_base = Y to both builders and makes IsFilterActive
        /// true.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEditIsKG;
        /// <summary>
        /// Masked with "LL 000-00", upper-cased, MaxLength 25; its unfilled mask text "__ ___-__"
        /// counts as no input everywhere it is read.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEditCryptonym;
        /// <summary>
        /// Free text searched across the vehicle, equipment, chemical and logistics columns through
        /// the UNION subquery rather than through a single column.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEditDetails;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        #endregion

        #region Component Designer fields

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion
    }
}
