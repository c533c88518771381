/*
 * Builds a person search filter from the editors on three tab pages: base data, details, and a
 * specialist page that only shows while its check box is ticked. GetFilter turns every filled
 * editor into conditions in a FilterList, and each condition's prefix names a table alias from a
 * fixed SQL select of person ids, which is passed on with the caller's prefix. InitiateValues
 * fills the combos and the specialty checklist from dictionaries, and Clear empties everything
 * before calling it again. The three private activity checks feed both IsFilterActive and the red,
 * bold tab headers set on each filter change. Specialties are picked in a popup checklist; Accept
 * snapshots the check states into specialistChecked and Cancel restores them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using static Obvetor.ObraTix.DataFramework;
using Obvetor.ObraTix.Filters;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.GUIFramework.FilterBlocks
{
    public partial class PersonFilterBlock : AbstractFilterBlock, ISimpleFilterComponent
    {
        /// <summary>
        /// Check state of each checklist item, by position, as of the last Accept. It stays null
        /// until Accept is first pressed, and SetCheckedStatus then unchecks every item.
        /// </summary>
        private List<bool> specialistChecked;
        /// <summary>
        /// Stored through the write-only FilterLogic setter. GetFilter sets the logic of its own
        /// filters explicitly.
        /// </summary>
        private EnumFilterLogic filterLogic = EnumFilterLogic.AND;

        /// <summary>
        /// Builds the block with no container; all editors are created by InitializeComponent.
        /// </summary>
        public PersonFilterBlock()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registers the block in the container before its child controls are built.
        /// </summary>
        public PersonFilterBlock(System.ComponentModel.IContainer container)
            : base()
        {
            //Required for Windows.Forms Class Composition Designer support
            container.Add(this);

            InitializeComponent();
        }

        #region IFilterComponent Members

        public EnumFilterLogic FilterLogic
        {
            set { filterLogic = value; }
        }

        /// <summary>
        /// True when at least one of the three tab pages holds a value. The same three checks drive
        /// the tab header colouring.
        /// </summary>
        public override bool IsFilterActive
        {
            get
            {
                return IsBaseDataFilterActive || IsExtendedDataFilterActive || IsSpecialistDataFilterActive;
            }
        }

        /// <summary>
        /// True when any editor on the main page holds a value. The conditional yields false only
        /// when every text is empty and both state check boxes are clear.
        /// </summary>
        private bool IsBaseDataFilterActive
        {
            get
            {
                // "__ ___-__" is what the "LL 000-00" cryptonym mask shows when nothing is typed,
                // so it counts as empty. GetFilter skips the same text.
                return 
                    (string.IsNullOrEmpty(textEditName.Text.ToString()) 
                    && string.IsNullOrEmpty(textEditSurname.Text.ToString()) 
                    && (string.IsNullOrEmpty(textEditCryptonym.Text.ToString()) || "__ ___-__".Equals(textEditCryptonym.Text.ToString())) 
                    && string.IsNullOrEmpty(textEditIndex.Text.ToString())
                    && string.IsNullOrEmpty(textEditMagazine.Text.ToString())
                    && !checkEditAvailable.Checked
                    && !checkEditWithdraw.Checked) ? false : true;
            }
        }

        /// <summary>
        /// True when the specialty box shows text or any of the three level check boxes is ticked.
        /// Ticks in the checklist alone only count once Accept has written the summary text into
        /// the box.
        /// </summary>
        private bool IsSpecialistDataFilterActive
        {
            get
            {
                return (buttonEditSpecialists.EditValue == null || string.IsNullOrEmpty(buttonEditSpecialists.EditValue.ToString())) && !checkEditCountry.Checked && !checkEditRegion.Checked && !checkEditDistrict.Checked ? false : true;
            }
        }

        /// <summary>
        /// Combos are tested on EditValue and not on the selected item, so typed text that matches
        /// no dictionary entry also marks the details page as active.
        /// </summary>
        private bool IsExtendedDataFilterActive
        {
            get
            {
                return
                    (string.IsNullOrEmpty(textEditContactValue.Text.ToString())
                    && !checkEditSpecjalists.Checked
                    && !checkEditManagement.Checked
                    && (comboBoxEditRanks.EditValue == null || string.IsNullOrEmpty(comboBoxEditRanks.EditValue.ToString()))
                    && (comboBoxEditAcademicTitle.EditValue == null || string.IsNullOrEmpty(comboBoxEditAcademicTitle.EditValue.ToString()))
                    && (comboBoxEditManagement.EditValue == null || string.IsNullOrEmpty(comboBoxEditManagement.EditValue.ToString()))
                    && (comboBoxEditBloodGroup.EditValue == null || string.IsNullOrEmpty(comboBoxEditBloodGroup.EditValue.ToString()))
                    && (comboBoxEditContactType.EditValue == null || string.IsNullOrEmpty(comboBoxEditContactType.EditValue.ToString()))
                    && (comboBoxEditContactSubType.EditValue == null || string.IsNullOrEmpty(comboBoxEditContactSubType.EditValue.ToString()))) ? false : true;
            }
        }

        /// <summary>
        /// Resets every editor and reloads the dictionary lists. The items are cleared first
        /// because InitiateValues only appends, so skipping the clear would duplicate the entries.
        /// </summary>
        public override void Clear()
        {
            comboBoxEditAcademicTitle.Properties.Items.Clear();
            comboBoxEditAcademicTitle.Text = string.Empty;

            comboBoxEditBloodGroup.Properties.Items.Clear();
            comboBoxEditBloodGroup.Text = string.Empty;

            comboBoxEditContactSubType.Properties.Items.Clear();
            comboBoxEditContactSubType.Text = string.Empty;

            comboBoxEditContactType.Properties.Items.Clear();
            comboBoxEditContactType.Text = string.Empty;

            comboBoxEditManagement.Properties.Items.Clear();
            comboBoxEditManagement.Text = string.Empty;

            comboBoxEditRanks.Properties.Items.Clear();
            comboBoxEditRanks.Text = string.Empty;

            textEditContactValue.Text = string.Empty;
            textEditCryptonym.Text = string.Empty;
            textEditIndex.Text = string.Empty;
            textEditMagazine.Text = string.Empty;
            textEditName.Text = string.Empty;
            textEditSurname.Text = string.Empty;

            // Ticks in the checklist go with its items. The level and specialist check boxes are
            // reset separately below.
            checkedListBoxControl.Items.Clear();
            checkEditCountry.Checked = false;
            checkEditDistrict.Checked = false;
            checkEditRegion.Checked = false;
            // Unticking this raises CheckEditSpecjalists_CheckedChanged, which hides the
            // specialist page and refills the checklist.
            checkEditSpecjalists.Checked = false;
            checkEditManagement.Checked = false;

            checkEditAvailable.Checked = false;
            checkEditWithdraw.Checked = false;

            checkedListBoxControl.Items.Clear();
            // Refills the combos and checklist with fresh dictionary values, each combo starting
            // with a blank entry.
            InitiateValues();
        }

        /// <summary>
        /// Assembles the search conditions. One AND filter collects the scalar fields, separate OR
        /// filters collect the contact value, specialties and levels, and optional filters handle
        /// management and availability. All of these are wrapped around the person id select,
        /// together with the caller's prefix.
        /// </summary>
        public IFilterList GetFilter(string prefix)
        {
            FilterSimple<object> filter = new FilterSimple<object>();
            // This filter is always AND, whatever value was stored through FilterLogic.
            filter.FilterLogic = EnumFilterLogic.AND;

            // The prefix in effect when Add is called picks the table alias from the query below,
            // so it is changed before each group of fields. Here "co." covers the contact object
            // name columns.
            filter.Prefix = "co.";

            if (!string.IsNullOrEmpty(textEditName.Text))
            {
                // Each single quote in user text is doubled, as an SQL string literal needs,
                // before the text is added with "'" as its quote character. For example, O'Neil
                // becomes O''Neil.
                filter.Add(textEditName.Text.Replace("'", "''"), "first_name", "'", true);
            }

            if (!string.IsNullOrEmpty(textEditSurname.Text))
            {
                filter.Add(textEditSurname.Text.Replace("'", "''"), "surname", "'", true);
            }

            filter.Prefix = "bsis.";

            // An empty mask shows "__ ___-__", which must not become a search term. This Add
            // passes extra flags that the other text fields leave at their defaults.
            if (!string.IsNullOrEmpty(textEditCryptonym.Text) && !textEditCryptonym.Text.Equals("__ ___-__"))
            {
                filter.Add(textEditCryptonym.Text.Replace("'", "''"), "cryptonym", "'", true, false, false, false);
            }

            if (!string.IsNullOrEmpty(textEditIndex.Text))
            {
                filter.Add(textEditIndex.Text.Replace("'", "''"), "user_index", "'", true);
            }

            // Alias "magazine" is the storage table that the query joins through bsis.storage_id.
            filter.Prefix = "magazine.";
            if (!string.IsNullOrEmpty(textEditMagazine.Text))
            {
                filter.Add(textEditMagazine.Text.Replace("'", "''"), "storage_name", "'", true);
            }

            #region  DALSZA CZĘŚĆ FILTRA NA I/LUB

            // The rank and dictionary combos below use the same rule: a selected item is matched
            // by its id, and free text matches the name column of the joined dictionary alias. The
            // column each id goes to differs per field.
            if (!string.IsNullOrEmpty(comboBoxEditRanks.Text))
            {
                // Only items added by InitiateValues are RankDisplay. The blank entry and typed
                // text give null here.
                RankDisplay value = comboBoxEditRanks.SelectedItem as RankDisplay;

                if (value != null)
                {
                    filter.Prefix = "rank.";
                    // Ids are passed unquoted, with an empty quote string.
                    filter.Add((object)value.Id, "id", string.Empty, false);
                }
                else
                {
                    filter.Prefix = "rank.";
                    filter.Add(comboBoxEditRanks.Text.Replace("'", "''"), "name", "'", true);
                }
            }

            if (!string.IsNullOrEmpty(comboBoxEditAcademicTitle.Text))
            {
                AbstractSimpleDictionaryValue value = comboBoxEditAcademicTitle.SelectedItem as AbstractSimpleDictionaryValue;

                if (value == null)
                {
                    filter.Prefix = "academ_title.";
                    filter.Add(comboBoxEditAcademicTitle.Text.Replace("'", "''"), "name", "'", true);
                }
                else
                {
                    // A selected academic title is compared on the contact object's foreign key,
                    // not on the academ_title alias that typed names use.
                    filter.Prefix = "co.";
                    filter.Add(value.Id, "academic_title_cat_id", string.Empty, false);
                }
            }

            if (!string.IsNullOrEmpty(comboBoxEditManagement.Text))
            {
                AbstractSimpleDictionaryValue value = comboBoxEditManagement.SelectedItem as AbstractSimpleDictionaryValue;

                if (value == null)
                {
                    filter.Prefix = "manag.";
                    filter.Add(comboBoxEditManagement.Text.Replace("'", "''"), "name", "'", true);
                }
                else
                {
                    // Both branches use "manag.", the dictionary row joined through
                    // person.occupation_cat_id.
                    filter.Prefix = "manag.";
                    filter.Add(value.Id, "id", string.Empty, false);
                }
            }

            if (!string.IsNullOrEmpty(comboBoxEditBloodGroup.Text))
            {
                AbstractSimpleDictionaryValue value = comboBoxEditBloodGroup.SelectedItem as AbstractSimpleDictionaryValue;

                if (value == null)
                {
                    filter.Prefix = "blood.";
                    filter.Add(comboBoxEditBloodGroup.Text.Replace("'", "''"), "name", "'", true);
                }
                else
                {
                    // A selected blood group is compared on the person row's foreign key. Typed
                    // text goes to the blood alias name.
                    filter.Prefix = "person.";
                    filter.Add(value.Id, "blood_type_cat_id", string.Empty, false);
                }
            }

            // Contact type and subtype only filter when a dictionary item is selected. Typed text
            // that matches no item adds nothing.
            if (!string.IsNullOrEmpty(comboBoxEditContactType.Text))
            {
                AbstractSimpleDictionaryValue value = comboBoxEditContactType.SelectedItem as AbstractSimpleDictionaryValue;

                if (value != null)
                {
                    filter.Prefix = "cont.";
                    filter.Add(value.Id, "contact_type_cat_id", string.Empty, false);
                }
            }


            if (!string.IsNullOrEmpty(comboBoxEditContactSubType.Text))
            {
                AbstractSimpleDictionaryValue value = comboBoxEditContactSubType.SelectedItem as AbstractSimpleDictionaryValue;

                if (value != null)
                {
                    filter.Prefix = "cont.";
                    filter.Add(value.Id, "contact_subtype_cat_id", string.Empty, false);
                }
            }

            #endregion

            // The contact value is searched in five contact columns joined by OR, so a match in
            // any one of them qualifies the contact.
            FilterSimple<string> filterContactValue = new FilterSimple<string>();
            filterContactValue.FilterLogic = EnumFilterLogic.OR;
            filterContactValue.Prefix = "cont.";

            if (!string.IsNullOrEmpty(textEditContactValue.Text))
            {
                filterContactValue.Add(textEditContactValue.Text.Replace("'", "''"), "value", "'", true);
                filterContactValue.Add(textEditContactValue.Text.Replace("'", "''"), "value_2", "'", true);
                filterContactValue.Add(textEditContactValue.Text.Replace("'", "''"), "description", "'", true);
                filterContactValue.Add(textEditContactValue.Text.Replace("'", "''"), "adm_postal_code", "'", true);
                filterContactValue.Add(textEditContactValue.Text.Replace("'", "''"), "adm_street", "'", true);
            }

            // Each ticked specialty adds one speciality_id condition, joined by OR. It reads the
            // live check states, not the Accept snapshot.
            FilterSimple<long> filterSpecialist = new FilterSimple<long>();
            filterSpecialist.Prefix = "spec.";
            filterSpecialist.FilterLogic = EnumFilterLogic.OR;

            List<AbstractSimpleDictionaryValue> checkedList = GetCheckedList();
            foreach (AbstractSimpleDictionaryValue value in checkedList)
            {
                filterSpecialist.Add(value.Id, "speciality_id", string.Empty, false);
            }

            // When the specialist box is ticked but no specialty is checked, the filter instead
            // gets a condition on spec.id built by AddNull(true).
            if ((checkEditSpecjalists.Checked) && (checkedList.Count == 0))
            {
                filterSpecialist.SetKeyName("id");
                filterSpecialist.AddNull(true);
            }

            // Level boxes map to speciality_level values: Krajowy to Country, Wojewódzki to
            // Voivodeship, Powiatowy to District. Several ticked boxes are joined by OR.
            FilterSimple<long> filterSpecialistLevel = new FilterSimple<long>();
            filterSpecialistLevel.Prefix = "spec.";
            filterSpecialistLevel.FilterLogic = EnumFilterLogic.OR;

            if (checkEditCountry.Checked)
            {
                filterSpecialistLevel.Add((long)SpecialityLevelKind.Country, "speciality_level", string.Empty, false);
            }

            if (checkEditDistrict.Checked)
            {
                filterSpecialistLevel.Add((long)SpecialityLevelKind.District, "speciality_level", string.Empty, false);
            }

            if (checkEditRegion.Checked)
            {
                filterSpecialistLevel.Add((long)SpecialityLevelKind.Voivodeship, "speciality_level", string.Empty, false);
            }

            // The contact value filter goes in first, then the main filter. Optional filters
            // follow only when their check boxes allow it.
            FilterList fF = new FilterList();
            fF.Add(filterContactValue);
            fF.Add(filter);

            // Specialty and level filters are built every time but only included while the
            // specialist box is ticked. Ticks left in a hidden page therefore have no effect.
            if (checkEditSpecjalists.Checked)
            {
                fF.Add(filterSpecialist);
                fF.Add(filterSpecialistLevel);
            }

            // Adds a condition on ou_manag.id, the management table joined by bsis id, built with
            // AddNull(true).
            if (checkEditManagement.Checked)
            {
                FilterSimple<long> filterManagement = new FilterSimple<long>();
                filterManagement.Prefix = "ou_manag.";
                filterManagement.FilterLogic = EnumFilterLogic.OR;
                filterManagement.SetKeyName("id");
                filterManagement.AddNull(true);

                if (!filterManagement.IsFilterEmpty)
                {
                    fF.Add(filterManagement);
                }
            }

            // The two state boxes map onto no_available of the state row. With both ticked it must
            // be at most 0. With only Wycofane ticked it must be not null, and with only W
            // podziale ticked it must be null. With neither, no state filter is added.
            if (checkEditWithdraw.Checked)
            {
                if (checkEditAvailable.Checked)
                {
                    FilterDate<long> filterState = new FilterDate<long>();
                    // Empty object separator, as in each branch, with the alias given only through
                    // Prefix.
                    filterState.SetObjectSeparator(string.Empty);
                    filterState.Prefix = "state.";
                    filterState.SetKeyName("no_available");
                    filterState.AddDate(0, EnumFilterDate.LOWER_AND_EQUALS);
                    fF.Add(filterState);
                }
                else
                {
                    FilterDate<long> filterState = new FilterDate<long>();
                    filterState.SetObjectSeparator(string.Empty);
                    filterState.Prefix = "state.";
                    filterState.SetKeyName("no_available");
                    filterState.AddNotNullDate();
                    fF.Add(filterState);
                }
            }
            else if (checkEditAvailable.Checked)
            {
                FilterDate<long> filterState = new FilterDate<long>();
                filterState.SetObjectSeparator(string.Empty);
                filterState.Prefix = "state.";
                filterState.SetKeyName("no_available");
                filterState.AddNullDate();
                fF.Add(filterState);
            }


#region select in

              // Select of person ids joining BSIS, state, dictionary, contact, specialist, storage
              // and management rows, each limited to rows with f_deleted 'N' (the storage join has
              // no such check). The text ends with a bare WHERE, so it only forms valid SQL once
              // conditions are put after it.
              string query = @"select person.id 
                                FROM swd_bsis_persons person
                                JOIN swd_bsis_bsis bsis
                                ON person.bsis_id    = bsis.id
                                AND bsis.f_deleted   = 'N'
                                AND person.f_deleted = 'N'
                                LEFT OUTER JOIN swd_bsis_states state
                                ON state.bsis_id    = bsis.id
                                AND state.f_deleted = 'N'
                                LEFT OUTER JOIN swd_cat_dictionary_values blood
                                ON blood.id         = person.blood_type_cat_id
                                AND blood.f_deleted = 'N'
                                LEFT OUTER JOIN swd_cat_dictionary_values manag
                                ON manag.id         = person.occupation_cat_id
                                AND manag.f_deleted = 'N'
                                LEFT OUTER JOIN SWD_PD_CONTACT_OBJECTS co
                                ON co.bsis_id    = bsis.id
                                AND co.f_deleted = 'N'
                                LEFT OUTER JOIN swd_cat_dictionary_values academ_title
                                ON co.academic_title_cat_id = academ_title.id
                                AND academ_title.f_deleted  = 'N'
                                LEFT OUTER JOIN swd_cat_dictionary_values rank
                                ON rank.id         = co.work_title_cat_id
                                AND rank.f_deleted = 'N'
                                LEFT OUTER JOIN swd_pd_contacts cont
                                ON cont.contact_object_id = co.id
                                AND cont.f_deleted        = 'N'
                                LEFT OUTER JOIN swd_bsis_specialists spec
                                ON spec.bsis_id    = bsis.id
                                AND spec.f_deleted = 'N'
                                LEFT OUTER JOIN swd_bsis_storages magazine
                                ON bsis.storage_id = magazine.id 
                                LEFT OUTER JOIN swd_bsis_ou_managements ou_manag
                                ON bsis.id = ou_manag.bsis_id
                                AND ou_manag.f_deleted = 'N'
                                WHERE";

            #endregion

            // Hands the select and the caller's prefix to the filter list together with the
            // conditions gathered above.
            fF.AddSelectIn(query, prefix);

            return fF;
        }

        #endregion

        /// <summary>
        /// Appends dictionary values to every combo and the specialty checklist. Each combo gets a
        /// leading blank entry so the field can be set back to no value. It does not clear
        /// anything, which is why Clear empties the lists first.
        /// </summary>
        public void InitiateValues()
        {
            comboBoxEditContactType.Properties.Items.Add(string.Empty);
            comboBoxEditContactType.Properties.Items.AddRange(GenericDictionaryFramework.GetAllValuesByDictionaryId((long)Enum_DIC.P_Adresy_Typy));

            comboBoxEditContactSubType.Properties.Items.Add(string.Empty);
            comboBoxEditContactSubType.Properties.Items.AddRange(GenericDictionaryFramework.GetAllValuesByDictionaryId((long)Enum_DIC.P_Adresy_Podtypy));

            // Ranks are wrapped in RankDisplay so each combo entry shows NameWithOrganization but
            // still carries its Id. A null list just leaves the combo with its blank entry.
            List<RankDictionaryValue> ranks = GenericDictionaryFramework.GetValuesByDictionaryId<RankDictionaryValue>((long)Enum_DIC.BSIS_Stopnie);
            List<RankDisplay> ranksDisplay = new List<RankDisplay>();

            if (ranks != null)
            {
                for (int i = 0; i < ranks.Count; i++)
                {
                    ranksDisplay.Add(new RankDisplay(ranks[i].Id, ranks[i].NameWithOrganization));
                }
            }

            comboBoxEditRanks.Properties.Items.Add(string.Empty);
            comboBoxEditRanks.Properties.Items.AddRange(ranksDisplay);

            comboBoxEditManagement.Properties.Items.Add(string.Empty);
            comboBoxEditManagement.Properties.Items.AddRange(GenericDictionaryFramework.GetAllValuesByDictionaryId((long)Enum_DIC.P_Stanowiska));

            comboBoxEditAcademicTitle.Properties.Items.Add(string.Empty);
            comboBoxEditAcademicTitle.Properties.Items.AddRange(GenericDictionaryFramework.GetAllValuesByDictionaryId((long)Enum_DIC.P_Tytuly_naukowe));

            comboBoxEditBloodGroup.Properties.Items.Add(string.Empty);
            comboBoxEditBloodGroup.Properties.Items.AddRange(GenericDictionaryFramework.GetAllValuesByDictionaryId((long)Enum_DIC.S_Grupy_krwi));

            // The checklist holds dictionary values directly, which GetCheckedList relies on when
            // it casts item values.
            checkedListBoxControl.Items.AddRange(GenericDictionaryFramework.GetAllValuesByDictionaryId((long)Enum_DIC.P_Specjalizacje).ToArray());
        }

        /// <summary>
        /// Returns the tab control and its three pages to the base class.
        /// </summary>
        public override List<Control> GetIgnoredControls()
        {
            return new List<Control>() { xtraTabPerson, xtraTabPageDetails, xtraTabPageMain, xtraTabPageSpecjalist };
        }

        /// <summary>
        /// After the base handling, each tab whose activity check is true gets a red, bold header,
        /// and the others are reset. For example, typing only a surname marks "Dane podstawowe" and
        /// resets the other two headers.
        /// </summary>
        protected override void AbstractFilterBlock_FilterChanged(object sender, EventArgs e)
        {
            base.AbstractFilterBlock_FilterChanged(sender, e);

            if (IsBaseDataFilterActive)
            {
                xtraTabPageMain.Appearance.Header.ForeColor = Color.Red;
                xtraTabPageMain.Appearance.Header.Font = new Font(xtraTabPageMain.Appearance.Header.Font, FontStyle.Bold);
            }
            else
            {
                xtraTabPageMain.Appearance.Header.Reset();
            }

            if (IsExtendedDataFilterActive)
            {
                xtraTabPageDetails.Appearance.Header.ForeColor = Color.Red;
                // The bold font for this page and the specialist page is derived from the main
                // page header font.
                xtraTabPageDetails.Appearance.Header.Font = new Font(xtraTabPageMain.Appearance.Header.Font, FontStyle.Bold);
            }
            else
            {
                xtraTabPageDetails.Appearance.Header.Reset();
            }

            if (IsSpecialistDataFilterActive)
            {
                xtraTabPageSpecjalist.Appearance.Header.ForeColor = Color.Red;
                xtraTabPageSpecjalist.Appearance.Header.Font = new Font(xtraTabPageMain.Appearance.Header.Font, FontStyle.Bold);
            }
            else
            {
                xtraTabPageSpecjalist.Appearance.Header.Reset();
            }
        }

        /// <summary>
        /// Shows the specialist page only while the box is ticked. Unticking clears the level
        /// boxes, the summary text and all ticks, by reloading the checklist from the dictionary,
        /// so hidden choices do not linger.
        /// </summary>
        private void CheckEditSpecjalists_CheckedChanged(object sender, EventArgs e)
        {
            xtraTabPageSpecjalist.PageVisible = checkEditSpecjalists.Checked;

            if (!checkEditSpecjalists.Checked)
            {
                checkEditCountry.Checked = false;
                checkEditDistrict.Checked = false;
                checkEditRegion.Checked = false;

                buttonEditSpecialists.Text = string.Empty;
                checkedListBoxControl.Items.Clear();
                checkedListBoxControl.Items.AddRange(GenericDictionaryFramework.GetAllValuesByDictionaryId((long)Enum_DIC.P_Specjalizacje).ToArray());
            }
        }

        /// <summary>
        /// Rebuilds the subtype list whenever the contact type changes and drops any previous
        /// subtype choice. A real type offers only its own subtypes and enables the combo. The
        /// blank entry or typed text gets every subtype while the combo is disabled.
        /// </summary>
        private void ComboBoxEditContactType_Properties_SelectedValueChanged(object sender, EventArgs e)
        {
            ContactTypeDictionaryValue value = comboBoxEditContactType.SelectedItem as ContactTypeDictionaryValue;

            comboBoxEditContactSubType.Properties.Items.Clear();
            comboBoxEditContactSubType.Properties.Items.Add(string.Empty);

            // The selection is reset before new items are added, so a subtype of the previous type
            // cannot stay selected.
            comboBoxEditContactSubType.SelectedItem = null;
            comboBoxEditContactSubType.SelectedText = string.Empty;

            if (value != null)
            {
                List<ContactSubTypeDictionaryValue> dictionaryValues = value.GetContactSubTypes();
                comboBoxEditContactSubType.Properties.Items.AddRange(dictionaryValues);
                comboBoxEditContactSubType.Enabled = true;
            }
            else
            {
                comboBoxEditContactSubType.Properties.Items.AddRange(GenericDictionaryFramework.GetAllValuesByDictionaryId((long)Enum_DIC.P_Adresy_Podtypy));
                comboBoxEditContactSubType.Enabled = false;
            }
        }

        /// <summary>
        /// Opens the checklist popup when the specialty box is clicked.
        /// </summary>
        private void ButtonEditSpecialists_Click(object sender, EventArgs e)
        {
            popupControlContainerCheckedList.Show();
        }

        /// <summary>
        /// Writes the summary of the ticked items into the box, then snapshots every item's state
        /// so a later Cancel can return to this point.
        /// </summary>
        private void SimpleButtonAccept_Click(object sender, EventArgs e)
        {
            buttonEditSpecialists.Text = GetCheckedListString(GetCheckedList());
            specialistChecked = GetCheckedStatus(checkedListBoxControl.Items);
            popupControlContainerCheckedList.Hide();
        }

        /// <summary>
        /// Restores the ticks to the last Accept snapshot. Before any Accept the snapshot is null,
        /// so every item becomes unchecked.
        /// </summary>
        private void SimpleButtonCancel_Click(object sender, EventArgs e)
        {
            SetCheckedStatus(checkedListBoxControl.Items, specialistChecked);
            popupControlContainerCheckedList.Hide();
        }

        /// <summary>
        /// Collects the items in the Checked state, in list order. Indeterminate items, and items
        /// whose value is not a dictionary value, are left out.
        /// </summary>
        private List<AbstractSimpleDictionaryValue> GetCheckedList()
        {
            List<AbstractSimpleDictionaryValue> checkedList = new List<AbstractSimpleDictionaryValue>();

            if (checkedListBoxControl.Items.Count > 0)
            {
                for (int i = 0; i < checkedListBoxControl.Items.Count; i++)
                {
                    if (checkedListBoxControl.Items[i].CheckState == CheckState.Checked)
                    {
                        AbstractSimpleDictionaryValue value = (checkedListBoxControl.Items[i].Value as AbstractSimpleDictionaryValue);

                        if (value != null)
                        {
                            checkedList.Add(value);
                        }
                    }
                }
            }

            return checkedList;
        }

        /// <summary>
        /// Summary text for the specialty box: empty for no items, the item's name for one, and
        /// otherwise a count. For example, 3 ticked out of 12 listed gives "Wybrano 3 z 12".
        /// </summary>
        private string GetCheckedListString(List<AbstractSimpleDictionaryValue> list)
        {
            string checkedListString = string.Empty;

            if (list != null)
            {
                if (list.Count > 0)
                {
                    if (list.Count == 1)
                    {
                        foreach (AbstractSimpleDictionaryValue value in list)
                        {
                            // The cast throws InvalidCastException if the value is a different
                            // subtype of AbstractSimpleDictionaryValue.
                            checkedListString = ((AbstractGenericDictionaryValue<AbstractSimpleDictionaryValue, SimpleDictionary>)value).Name;

                        }
                    }
                    else
                    {
                        checkedListString = "Wybrano " + list.Count + " z " + checkedListBoxControl.Items.Count;
                    }
                }
            }

            return checkedListString;
        }

        /// <summary>
        /// One flag per item, in list order, true only for Checked. SetCheckedStatus matches the
        /// flags back by index.
        /// </summary>
        private List<bool> GetCheckedStatus(CheckedListBoxItemCollection items)
        {
            List<bool> checkedStatus = new List<bool>();

            foreach (CheckedListBoxItem item in items)
            {
                if (item.CheckState == CheckState.Checked)
                {
                    checkedStatus.Add(true);
                }
                else
                {
                    checkedStatus.Add(false);
                }
            }

            return checkedStatus;
        }

        /// <summary>
        /// Applies flags by index. Items past the end of the list, or any item when the list is
        /// null, are unchecked. For example, flags [true, false] on three items give checked,
        /// unchecked, unchecked.
        /// </summary>
        private void SetCheckedStatus(CheckedListBoxItemCollection items, List<bool> status)
        {
            for (int i = 0; i < items.Count; i++)
            {
                if ((status != null) && (i < status.Count) && (status[i]))
                {
                    items[i].CheckState = CheckState.Checked;
                }
                else
                {
                    items[i].CheckState = CheckState.Unchecked;
                }
            }
        }

        /// <summary>
        /// Closes the popup when focus leaves it. Unlike Cancel it restores nothing, so unaccepted
        /// ticks remain and are still read by GetFilter.
        /// </summary>
        private void PopupControlContainerCheckedList_Leave(object sender, EventArgs e)
        {
            popupControlContainerCheckedList.Hide();
        }

        /// <summary>
        /// Combo item for a rank. ToString supplies the displayed name, and GetFilter reads Id when
        /// the item is selected.
        /// </summary>
        private class RankDisplay
        {
            private long id;
            private string name;

            public RankDisplay(long id, string name)
            {
                this.id = id;
                this.name = name;
            }

            public long Id
            {
                get { return id; }
                set { id = value; }
            }

            public string Name
            {
                get { return name; }
                set { name = value; }
            }

            public override string ToString()
            {
                return name;
            }
        }
    }
}
