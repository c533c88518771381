/*
 * Keeps a chain of DevExpress ComboBoxEdit controls in step with an ADM hierarchy (country,
 * region, district, municipality, city, street and their sub-levels). Callers first register
 * combos per level with Add and link them with BindChildToParent. InitializeControls then fills
 * the combos from the master ADM, and LoadStructure can restore a stored selection afterwards. At
 * run time, typing filters each combo against a cached full item list (originalComboItems).
 * Choosing an item reloads the combos below it and walks upward to set the combos above it.
 * Programmatic changes are wrapped in LockEvents/UnlockEvents so they do not re-enter the
 * TextChanged handler, and the isKeyDown/isTabPressed flags are shared by all key, text and popup
 * handlers.
 */
using Obvetor.ObraTix.Extensions;
using static Obvetor.ObraTix.Framework;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Obvetor.ObraTix.LookUpManager
{
    /// <summary>
    /// Use has two phases: registration (Add, BindChildToParent) is allowed only before
    /// initialization, and LoadStructure only after it; the initialized flag enforces both.
    /// </summary>
    public class ADMLookUpManager : IDisposable
    {
        /// <summary>
        /// Keyed by the control's Name, which is the identity used by every other dictionary here;
        /// one combo may be registered for several levels but appears here once.
        /// </summary>
        private IDictionary<string, ComboBoxEdit> controls;
        /// <summary>
        /// Each level maps to one combo name, and several levels may map to the same name; adding a
        /// level a second time throws from Dictionary.Add.
        /// </summary>
        private IDictionary<ADMLevel, string> admLevelControl;
        /// <summary>
        /// Keyed by parent combo name with the child combo name as value, so a parent has at most
        /// one child; lookups from child to parent scan the values with First.
        /// </summary>
        private IDictionary<string, string> parentChild;
        /// <summary>
        /// Full, unfiltered item list for each combo: null means not loaded yet, an empty list
        /// means loaded with nothing to offer; comparing its Count with Properties.Items.Count
        /// tells whether the combo currently shows a filtered subset.
        /// </summary>
        private IDictionary<string, IEnumerable<object>> originalComboItems;
        /// <summary>
        /// Smallest registered level; a larger ADMLevel value is treated as a deeper level
        /// throughout this class.
        /// </summary>
        private ADMLevel topAdmLevel;
        /// <summary>
        /// Largest (deepest) registered level; together with topAdmLevel it bounds which ADM
        /// LoadStructure accepts.
        /// </summary>
        private ADMLevel lowestAdmLevel;
        private Boolean initialized;
        private ADM master;
        /// <summary>
        /// Set on KeyDown for any key but Return, Tab and Down, and cleared on KeyUp; while set,
        /// text changes count as typing, so the popup opens and LoadChildren does not lock the
        /// child's events.
        /// </summary>
        private Boolean isKeyDown;
        /// <summary>
        /// Set in PreviewKeyDown and cleared on every KeyUp; while set, selecting an item does not
        /// move focus to the child combo.
        /// </summary>
        private Boolean isTabPressed;
        private Boolean readOnlyMode;

        #region constructors

        /// <summary>
        /// master is the root ADM whose children fill the top combo; null is accepted here, but
        /// InitializeControls throws on it.
        /// </summary>
        public ADMLookUpManager(ADM master)
        {
            this.isKeyDown = false;
            this.master = master;
            this.InitializeManager();
            this.initialized = false;
        }

        #endregion constructors

        #region properties

        public ADM Master
        {
            get { return this.master; }
        }

        /// <summary>
        /// Always returns the same seven keys: Region, District, Municipality, SubMunicipality,
        /// City, SubCity and Street. When something is selected, names come from the ancestors of
        /// the deepest selected ADM. A level with no such ancestor falls back to the left-trimmed
        /// text of the combo registered for it, or to an empty string when no combo is registered.
        /// </summary>
        public IDictionary<ADMLevel, string> SelectedItemsNames
        {
            get
            {
                var dict = new Dictionary<ADMLevel, string>();

                if (this.LowestSelectedADMId.HasValue)
                {
                    // The deepest selection may sit above some levels (for example a district), so
                    // each Get... call below can return null and then needs the text fallback.
                    var lowestADM = ADMDictionaryFramework.GetADM(this.LowestSelectedADMId.Value);

                    #region region

                    if (lowestADM.GetRegion() != null)
                    {
                        dict.Add(ADMLevel.Region, lowestADM.GetRegion().ToString());
                    }
                    else
                    {
                        dict.Add(ADMLevel.Region,
                            this.admLevelControl.ContainsKey(ADMLevel.Region)
                            && this.controls.ContainsKey(this.admLevelControl[ADMLevel.Region])
                           ? this.controls[this.admLevelControl[ADMLevel.Region]].Text.TrimStart() : String.Empty);
                    }

                    #endregion region

                    #region district

                    if (lowestADM.GetDistrict() != null)
                    {
                        dict.Add(ADMLevel.District, lowestADM.GetDistrict().ToString());
                    }
                    else
                    {
                        dict.Add(ADMLevel.District,
                             this.admLevelControl.ContainsKey(ADMLevel.District)
                             && this.controls.ContainsKey(this.admLevelControl[ADMLevel.District])
                            ? this.controls[this.admLevelControl[ADMLevel.District]].Text.TrimStart() : String.Empty);
                    }

                    #endregion district

                    #region município

                    if (lowestADM.GetMunicipality() != null)
                    {
                        dict.Add(ADMLevel.Municipality, lowestADM.GetMunicipality().ToString());
                    }
                    else
                    {
                        dict.Add(ADMLevel.Municipality,
                             this.admLevelControl.ContainsKey(ADMLevel.Municipality)
                             && this.controls.ContainsKey(this.admLevelControl[ADMLevel.Municipality])
                            ? this.controls[this.admLevelControl[ADMLevel.Municipality]].Text.TrimStart() : String.Empty);
                    }

                    #endregion município

                    #region cidade/aldeia

                    if (lowestADM.GetCity() != null)
                    {
                        // Only for the two type-name ids listed, the city fills SubMunicipality. City
                        // then gets the description of the ADMCitiesWithDelegates entry matching
                        // the municipality. Any other city goes into City and SubMunicipality stays
                        // empty.
                        if (lowestADM.GetCity().AdmTypeNameId.HasValue &&
                                (lowestADM.GetCity().AdmTypeNameId.Value.Equals((long)ADMTypeName.CityDelegate) ||
                                lowestADM.GetCity().AdmTypeNameId.Value.Equals((long)ADMTypeName.WarsawSubCity)))
                        {
                            dict.Add(ADMLevel.SubMunicipality, lowestADM.GetCity().ToString());
                            // Requires an ADMCitiesWithDelegates member whose GetMunicipalityId
                            // equals the municipality's Id; First throws InvalidOperationException
                            // when there is none.
                            dict.Add(ADMLevel.City, Enum.GetValues(typeof(ADMCitiesWithDelegates))
                              .Cast<ADMCitiesWithDelegates>()
                              .Where(c =>
                                    c.GetMunicipalityId() ==
                                    lowestADM.GetMunicipality().Id)
                               .First().ToDescription()
                              );
                        }
                        else
                        {
                            dict.Add(ADMLevel.SubMunicipality, String.Empty);
                            dict.Add(ADMLevel.City, lowestADM.GetCity().ToString());
                        }
                    }
                    else
                    {
                        dict.Add(ADMLevel.SubMunicipality, String.Empty);
                        dict.Add(ADMLevel.City,
                            this.admLevelControl.ContainsKey(ADMLevel.City)
                            && this.controls.ContainsKey(this.admLevelControl[ADMLevel.City])
                           ? this.controls[this.admLevelControl[ADMLevel.City]].Text.TrimStart() : String.Empty);
                    }

                    #endregion cidade/aldeia

                    #region subcidade

                    // SubCity has no text fallback; it is empty unless the selected ADM has a
                    // sub-city ancestor.
                    dict.Add(ADMLevel.SubCity, ((lowestADM.GetSubCity() != null) ? lowestADM.GetSubCity().ToString() : String.Empty));

                    #endregion subcidade

                    #region rua

                    // FullStreetName is used only when the deepest selection is itself a street;
                    // otherwise whatever was typed in the street combo is reported.
                    if (lowestADM.AdmLevel == ADMLevel.Street)
                    {
                        dict.Add(ADMLevel.Street, lowestADM.FullStreetName);
                    }
                    else
                    {
                        dict.Add(ADMLevel.Street,
                              this.admLevelControl.ContainsKey(ADMLevel.Street)
                              && this.controls.ContainsKey(this.admLevelControl[ADMLevel.Street])
                             ? this.controls[this.admLevelControl[ADMLevel.Street]].Text.TrimStart() : String.Empty);
                    }

                    #endregion rua
                }
                else
                {
                    #region provincia

                    // With nothing selected, every level reports the typed text of its combo, and
                    // SubMunicipality and SubCity are always empty.
                    dict.Add(ADMLevel.Region,
                          this.admLevelControl.ContainsKey(ADMLevel.Region)
                         && this.controls.ContainsKey(this.admLevelControl[ADMLevel.Region])
                        ? this.controls[this.admLevelControl[ADMLevel.Region]].Text.TrimStart() : String.Empty);

                    #endregion provincia

                    #region distrito

                    dict.Add(ADMLevel.District,
                         this.admLevelControl.ContainsKey(ADMLevel.District)
                         && this.controls.ContainsKey(this.admLevelControl[ADMLevel.District])
                        ? this.controls[this.admLevelControl[ADMLevel.District]].Text.TrimStart() : String.Empty);

                    #endregion distrito

                    #region município

                    dict.Add(ADMLevel.Municipality,
                         this.admLevelControl.ContainsKey(ADMLevel.Municipality)
                         && this.controls.ContainsKey(this.admLevelControl[ADMLevel.Municipality])
                        ? this.controls[this.admLevelControl[ADMLevel.Municipality]].Text.TrimStart() : String.Empty);

                    #endregion município

                    #region cidade/aldeia

                    dict.Add(ADMLevel.SubMunicipality, String.Empty);
                    dict.Add(ADMLevel.City,
                          this.admLevelControl.ContainsKey(ADMLevel.City)
                          && this.controls.ContainsKey(this.admLevelControl[ADMLevel.City])
                         ? this.controls[this.admLevelControl[ADMLevel.City]].Text.TrimStart() : String.Empty);

                    #endregion cidade/aldeia

                    #region subcidade

                    dict.Add(ADMLevel.SubCity, String.Empty);

                    #endregion subcidade

                    #region rua

                    dict.Add(ADMLevel.Street,
                          this.admLevelControl.ContainsKey(ADMLevel.Street)
                          && this.controls.ContainsKey(this.admLevelControl[ADMLevel.Street])
                         ? this.controls[this.admLevelControl[ADMLevel.Street]].Text.TrimStart() : String.Empty);

                    #endregion rua
                }

                return dict;
            }
        }

        /// <summary>
        /// Walks the combos deepest level first and returns the Id of the first one whose
        /// SelectedItem is an ADM or a long id. Plain text and VirtualADM selections are skipped.
        /// For example, if Region and City both hold ADMs, City is visited first and its Id is
        /// returned. A combo registered for several levels is ranked by whichever of its mappings
        /// First finds.
        /// </summary>
        public long? LowestSelectedADMId
        {
            get
            {
                foreach (var control in this.controls.Keys
                    .OrderByDescending(c => this.admLevelControl.First(a => a.Value.Equals(c)).Key))
                {
                    var combo = this.controls[control];

                    if (combo.SelectedItem is ADM)
                    {
                        return (combo.SelectedItem as ADM).Id;
                    }
                    else if (combo.SelectedItem is long)
                    {
                        return (long)combo.SelectedItem;
                    }
                }

                return null;
            }
        }

        #endregion properties

        #region public methods

        /// <summary>
        /// Clears the lookup maps and, for each combo, detaches the handlers and empties its item
        /// list.
        /// </summary>
        public void Dispose()
        {
            this.admLevelControl.Clear();
            this.parentChild.Clear();
            this.originalComboItems.Clear();

            foreach (var combo in this.controls.Values)
            {
                combo.TextChanged -= new EventHandler(this.Combo_TextChanged);
                combo.PreviewKeyDown -= new PreviewKeyDownEventHandler(this.Combo_PreviewKeyDown);
                combo.KeyDown -= new KeyEventHandler(this.Combo_KeyDown);
                combo.KeyUp -= new KeyEventHandler(this.Combo_KeyUp);
                combo.Popup -= new EventHandler(this.Combo_Popup);

                combo.Properties.Items.Clear();
            }
        }

        /// <summary>
        /// Removing a newly created delegate works because delegates for the same method and
        /// instance compare equal; removing one that is not attached does nothing.
        /// </summary>
        public void LockEvents()
        {
            foreach (var combo in this.controls.Values)
            {
                LockEvents(combo);
            }
        }

        /// <summary>
        /// Detaches only TextChanged; the key, popup and draw handlers stay attached, so
        /// programmatic Text, EditValue or Items changes made while locked do not run
        /// Combo_TextChanged.
        /// </summary>
        public void LockEvents(ComboBoxEdit combo)
        {
            combo.TextChanged -= new EventHandler(this.Combo_TextChanged);
        }

        public void UnlockEvents()
        {
            foreach (var combo in this.controls.Values)
            {
                UnlockEvents(combo);
            }
        }

        /// <summary>
        /// Attaches TextChanged unconditionally, so each call must follow a LockEvents on the same
        /// combo, or the handler runs twice per change. Add does not attach TextChanged, so the
        /// first UnlockEvents is what enables it. The tooltip is also refreshed: it shows the
        /// selected ADM, otherwise the text, and is hidden when both are empty.
        /// </summary>
        public void UnlockEvents(ComboBoxEdit combo)
        {
            combo.TextChanged += new EventHandler(this.Combo_TextChanged);

            var value = GetComboSelectedItem(combo);
            if (value != null)
            {
                combo.ShowToolTips = true;
                combo.ToolTip = value.ToString();
            }
            else if (!String.IsNullOrEmpty(combo.Text))
            {
                combo.ShowToolTips = true;
                combo.ToolTip = combo.Text;
            }
            else
            {
                combo.ShowToolTips = false;
            }
        }

        /// <summary>
        /// A combo added for a second level keeps its first setup: formatting and handlers are
        /// attached only when its Name is new, while the level mapping is always added. Throws once
        /// the manager is initialized.
        /// </summary>
        public void Add(ADMLevel key, ComboBoxEdit value)
        {
            if (this.initialized == true)
            {
                throw new InvalidOperationException("Obiekt został już zainicjalizowany. " +
                                                    "Nie można dodać nowych elementów.");
            }

            if (!this.controls.ContainsKey(value.Name))
            {
                value.Properties.TextEditStyle = TextEditStyles.Standard;
                value.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                value.Properties.DisplayFormat.Format = new ADMLookUpFormatter();
                value.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                value.Properties.EditFormat.Format = new ADMLookUpFormatter();
                // Built-in autocomplete is off; filtering is done by UpdateComboSelection against
                // originalComboItems.
                value.Properties.AutoComplete = false;
                value.Properties.ImmediatePopup = true;
                value.Properties.ShowDropDown = ShowDropDown.SingleClick;

                value.KeyDown += new KeyEventHandler(this.Combo_KeyDown);
                value.KeyUp += new KeyEventHandler(this.Combo_KeyUp);
                value.Popup += new EventHandler(this.Combo_Popup);
                value.PreviewKeyDown += new PreviewKeyDownEventHandler(this.Combo_PreviewKeyDown);
                value.DrawItem += new ListBoxDrawItemEventHandler(this.Combo_DrawItem);

                this.controls.Add(value.Name, value);
                // null marks the item cache as not yet loaded; it is filled lazily from the
                // parent's selection.
                this.originalComboItems.Add(value.Name, null);
            }
            this.admLevelControl.Add(key, value.Name);

            // Widens the registered range: for example, adding Region and then Street gives
            // topAdmLevel Region and lowestAdmLevel Street.
            if (key > this.lowestAdmLevel)
            {
                this.lowestAdmLevel = key;
            }

            if (key < this.topAdmLevel)
            {
                this.topAdmLevel = key;
            }
        }

        /// <summary>
        /// Names are control names and are not checked here; later lookups index controls by them.
        /// Binding the same parent twice throws from Dictionary.Add. The chain must not loop,
        /// because the child and parent cascades recurse along it.
        /// </summary>
        public void BindChildToParent(String childName, String parentName)
        {
            if (this.initialized == true)
            {
                throw new InvalidOperationException("Obiekt został już zainicjalizowany. " +
                                                    "Nie można dodać nowych powiązań.");
            }

            this.parentChild.Add(parentName, childName);
        }

        /// <summary>
        /// In read-only mode it only sets the flag, and no items are loaded. Otherwise it calls
        /// LoadChildren(master, combo) on every combo, shallowest first. Only a combo whose level
        /// directly follows master's level gets items, while the others get an empty list and a
        /// null cache. Returns false when not read-only and no combos are registered.
        /// </summary>
        public Boolean InitializeControls(Boolean readOnlyMode)
        {
            if (this.master == null)
            {
                throw new ArgumentNullException("Nie określono nadrzędnego elementu ADM dla managera.");
            }

            this.readOnlyMode = readOnlyMode;

            if (this.readOnlyMode)
            {
                this.initialized = true;
            }
            else if (this.controls.Count > 0)
            {
                Cursor.Current = Cursors.WaitCursor;

                foreach (var control in this.controls.Keys.OrderBy(c => this.admLevelControl.First(a => a.Value.Equals(c)).Key))
                {
                    var combo = this.controls[control];

                    // Clears the items of this combo's child while keeping its text, before this
                    // combo's own list is loaded.
                    this.ClearChildControl(combo.Name, false);
                    this.LoadChildren(this.master, combo);
                }
                this.initialized = true;

                Cursor.Current = Cursors.Default;
            }
            return this.initialized;
        }

        /// <summary>
        /// Requires InitializeControls first and ignores an adm outside the registered level range.
        /// Combos are visited shallowest first. Each one gets adm itself when it covers adm's
        /// level, or else adm's first ancestor found at one of its levels (deepest first). Combos
        /// deeper than adm keep their value. Because a parent is visited before its child, the
        /// child's list is reloaded from the restored parent before the child's own value is set.
        /// </summary>
        public void LoadStructure(ADM adm)
        {
            if (this.initialized == false)
            {
                throw new InvalidOperationException("Obiekt nie został zainicjlizowany. " +
                                                    "Przed przywróceniem stanu kontrolek należy wywołać metodę \"InitializeControls\".");
            }

            if (adm.AdmLevel >= this.topAdmLevel
                && adm.AdmLevel <= this.lowestAdmLevel)
            {
                foreach (var control in this.controls.Keys.OrderBy(c => this.admLevelControl.First(a => a.Value.Equals(c)).Key))
                {
                    var combo = this.controls[control];

                    // Allows the value to be cleared to null, which is the state of combos deeper
                    // than the restored ADM.
                    combo.Properties.AllowNullInput = DefaultBoolean.True;

                    this.LockEvents(combo);

                    var levels = this.GetLevelsForControl(control);
                    if (levels.Contains(adm.AdmLevel))
                    {
                        adm.UseLookupName = (adm.AdmLevel == ADMLevel.Street) ? false : true;
                        combo.EditValue = adm;
                    }
                    else if (levels.Any(l => l < adm.AdmLevel))
                    {
                        foreach (var l in levels)
                        {
                            var parentAdm = ADMDictionaryFramework.GetParent(adm, l);
                            // The level check keeps the same-level or deeper result that GetParent
                            // might return from being placed in an ancestor combo.
                            if (parentAdm != null && parentAdm.AdmLevel < adm.AdmLevel)
                            {
                                parentAdm.UseLookupName = (parentAdm.AdmLevel == ADMLevel.Street) ? false : true;
                                combo.EditValue = parentAdm;
                                break;
                            }
                        }
                    }

                    // In read-only mode child lists are never loaded, so only the values are
                    // restored.
                    if (this.readOnlyMode == false
                        && combo.EditValue is ADM
                        && this.parentChild.ContainsKey(combo.Name))
                    {
                        this.ClearChildControl(combo.Name, false);
                        this.LoadChildren(combo.EditValue as ADM, this.controls[this.parentChild[combo.Name]]);
                    }

                    this.UpdateComboColor(combo);

                    this.UnlockEvents(combo);
                }
            }
        }

        /// <summary>
        /// Refilters the list without opening the popup, selecting a match or touching the child.
        /// Then it selects a VirtualADM whose display name equals the text, ignoring case, because
        /// the exact-match step elsewhere goes through ToString.
        /// </summary>
        public void CheckVirtualADM(ComboBoxEdit combo)
        {
            if (combo != null)
            {
                this.UpdateComboSelection(combo, false, false, false);

                if (!String.IsNullOrEmpty(combo.Text))
                {
                    var item = combo.Properties.Items.OfType<VirtualADM>().FirstOrDefault(s => s.DisplayName.ToLower().Equals(combo.Text.ToLower()));
                    if (item != null)
                    {
                        combo.SelectedItem = item;
                    }
                }

                this.UpdateComboColor(combo);
            }
        }

        #endregion public methods

        #region private methods

        /// <summary>
        /// Black means a real ADM (or an id that resolves to one) is selected, or the manager is
        /// read-only. Grey means a VirtualADM is chosen, or the text equals an item's name (a
        /// street's FullStreetName) ignoring case without that item being selected. Everything else
        /// is red, including an empty combo with no selection.
        /// </summary>
        private void UpdateComboColor(ComboBoxEdit combo)
        {
            if (this.readOnlyMode ||
                combo.EditValue is ADM ||
                (combo.EditValue is long && ADMDictionaryFramework.GetADM(Convert.ToInt64(combo.EditValue)) != null))
            {
                combo.ForeColor = Color.Black;
            }
            else if (combo.EditValue is VirtualADM ||
                     (!String.IsNullOrEmpty(combo.Text) &&
                      combo.Properties.Items.OfType<ADM>().Any(a =>
                            (a.AdmLevel == ADMLevel.Street) ?
                                a.FullStreetName.ToLower().Equals(combo.Text.ToLower())
                                    : a.Name.ToLower().Equals(combo.Text.ToLower()))))
            {
                combo.ForeColor = Color.FromArgb(80, 80, 80);
            }
            else
            {
                combo.ForeColor = Color.Red;
            }
        }

        private void Combo_KeyUp(Object sender, KeyEventArgs e)
        {
            // Releasing Return or Tab leaves isKeyDown as it was, so those keys never end a typing
            // sequence; isTabPressed is cleared on any release.
            if (e.KeyCode != Keys.Return && e.KeyCode != Keys.Tab)
            {
                this.isKeyDown = false;
            }
            this.isTabPressed = false;
        }

        /// <summary>
        /// Runs before KeyDown and before focus leaves on Tab, so Combo_TextChanged can tell a
        /// Tab-driven change from others.
        /// </summary>
        private void Combo_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            this.isTabPressed = (e.KeyCode == Keys.Tab);
        }

        private void Combo_KeyDown(Object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Down:
                    {
                        var combo = (sender as ComboBoxEdit);

                        // Down opens the list only when it has items; with an empty list the key
                        // is marked handled and nothing happens.
                        if (combo.IsPopupOpen == false)
                        {
                            if (combo.Properties.Items.Count > 0)
                            {
                                combo.ShowPopup();
                            }
                            else
                            {
                                e.Handled = true;
                            }
                        }

                        break;
                    }
                default:
                    {
                        // Any other key except Return and Tab marks typing, so the following
                        // TextChanged filters the list and opens the popup.
                        if (e.KeyCode != Keys.Return && e.KeyCode != Keys.Tab)
                        {
                            this.isKeyDown = true;
                        }
                        break;
                    }
            }
        }

        private void Combo_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            // Real ADM items are drawn black and VirtualADM items grey, matching UpdateComboColor;
            // other items keep the default appearance.
            if (e.Item is ADM ||
                (e.Item is long && ADMDictionaryFramework.GetADM(Convert.ToInt64(e.Item)) != null))
            {
                e.Appearance.ForeColor = Color.Black;
            }
            else if (e.Item is VirtualADM)
            {
                e.Appearance.ForeColor = Color.FromArgb(80, 80, 80);
            }
        }

        /// <summary>
        /// Runs with its own handler detached. It filters and selects an exact match, opening the
        /// popup only while typing, and reloads the chain below. If a real item (not plain text)
        /// ends up selected, the combos above are updated to its ancestors. Focus then moves to the
        /// child combo, unless Tab caused the change and normal focus order applies.
        /// </summary>
        private void Combo_TextChanged(Object sender, EventArgs e)
        {
            var combo = sender as ComboBoxEdit;

            this.LockEvents(combo);
            this.UpdateComboSelection(combo, this.isKeyDown, true, true);

            if (combo.SelectedItem != null && !(combo.SelectedItem is string))
            {
                this.UpdateParentComboControl(combo);
                if (!this.isTabPressed && this.parentChild.ContainsKey(combo.Name))
                {
                    this.controls[this.parentChild[combo.Name]].Focus();
                }
            }

            this.UpdateComboColor(combo);

            this.UnlockEvents(combo);
        }

        private void Combo_Popup(object sender, EventArgs e)
        {
            // Acts only when the popup is opened without typing, such as by mouse or the Down key;
            // during typing UpdateComboSelection has already prepared the list.
            if (!this.isKeyDown)
            {
                var combo = sender as ComboBoxEdit;

                // First case: an ADM is selected but the list is filtered or was never loaded, so
                // the full list is restored around the selected item.
                if (combo.SelectedItem is ADM
                    && (this.originalComboItems[combo.Name] == null
                        || this.originalComboItems[combo.Name].Count() != combo.Properties.Items.Count))
                {
                    // Saved because ClearChildControl and Items.Clear below reset SelectedItem.
                    var item = combo.SelectedItem as ADM;

                    if (this.originalComboItems[combo.Name] == null)
                    {
                        this.originalComboItems[combo.Name] = new List<Object>();

                        if (this.parentChild.Values.Contains(combo.Name))
                        {
                            var parent = this.controls[this.parentChild.First(p => p.Value.Equals(combo.Name)).Key];

                            // The parent's child is this combo, so this empties its items and
                            // selection but keeps its text before the cache is rebuilt.
                            this.ClearChildControl(parent.Name, false);

                            var parentAdm = this.GetComboSelectedItem(parent);
                            if (parentAdm != null)
                            {
                                this.LoadChildrenToCache(combo.Name, parentAdm);
                            }
                        }
                    }

                    this.LockEvents(combo);
                    try
                    {
                        combo.SuspendLayout();
                        combo.Properties.Items.BeginUpdate();

                        combo.Properties.Items.Clear();
                        combo.Properties.Items.AddRange(this.originalComboItems[combo.Name].ToArray());
                    }
                    finally
                    {
                        combo.Properties.Items.EndUpdate();
                        combo.ResumeLayout();
                    }

                    // Reselects the saved item in the restored full list and selects the text so
                    // typing replaces it.
                    combo.SelectedItem = item;
                    combo.SelectAll();

                    this.UpdateComboColor(combo);
                    this.UnlockEvents(combo);

                    // The handler is detached around ShowPopup so reopening does not call
                    // Combo_Popup again.
                    combo.Popup -= new EventHandler(this.Combo_Popup);
                    combo.ShowPopup();
                    combo.Popup += new EventHandler(this.Combo_Popup);
                }
                else if ((combo.SelectedItem is string && !String.IsNullOrEmpty(combo.SelectedItem as string))
                        || combo.SelectedItem is VirtualADM)
                {
                    // Second case: text or a VirtualADM is chosen and the list is not yet
                    // filtered, so the filter is applied before showing it.
                    if (this.originalComboItems[combo.Name] == null
                        || this.originalComboItems[combo.Name].Count() == combo.Properties.Items.Count)
                    {
                        this.LockEvents(combo);
                        this.UpdateComboSelection(combo, false, true, false);
                        this.UpdateComboColor(combo);
                        this.UnlockEvents(combo);

                        combo.Popup -= new EventHandler(this.Combo_Popup);
                        combo.ShowPopup();
                        combo.Popup += new EventHandler(this.Combo_Popup);
                    }
                }
            }
        }

        /// <summary>
        /// Loads the cache lazily from the parent's selection; the cache stays an empty list when
        /// there is no parent or the parent has no ADM. The list is rebuilt only when the selection
        /// is empty, text or a VirtualADM, and a selected ADM leaves it as it is. An item is kept
        /// when its lowercase ToString contains every space-separated word of the text. For
        /// example, "park gr" keeps "Green Park".
        /// </summary>
        private void UpdateComboSelection(ComboBoxEdit combo, Boolean showPopup, Boolean selectMatching, Boolean updateChild)
        {
            if (this.originalComboItems[combo.Name] == null)
            {
                this.originalComboItems[combo.Name] = new List<Object>();

                if (this.parentChild.Values.Contains(combo.Name))
                {
                    var parent = this.controls[this.parentChild.First(p => p.Value.Equals(combo.Name)).Key];

                    var parentAdm = this.GetComboSelectedItem(parent);
                    if (parentAdm != null)
                    {
                        this.LoadChildrenToCache(combo.Name, parentAdm);
                    }
                }
            }

            if (combo.SelectedItem == null || combo.SelectedItem is string || combo.SelectedItem is VirtualADM)
            {
                combo.SuspendLayout();
                combo.Properties.Items.BeginUpdate();
                try
                {
                    combo.Properties.Items.Clear();
                    if (!String.IsNullOrEmpty(combo.Text))
                    {
                        var searchItems = combo.Text.ToLower().Split(new Char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        combo.Properties.Items.AddRange(this.originalComboItems[combo.Name]
                                    .Where(a => searchItems.All(s => a.ToString().ToLower().Contains(s)))
                                    .ToArray());
                    }
                    else
                    {
                        combo.Properties.Items.AddRange(this.originalComboItems[combo.Name].ToArray());
                    }
                }
                finally
                {
                    combo.Properties.Items.EndUpdate();
                    combo.ResumeLayout();
                }

                Object match = null;
                if (selectMatching && !String.IsNullOrEmpty(combo.Text))
                {
                    // Exact, case-insensitive ToString match; at most one item is selected, the
                    // first one found.
                    match = combo.Properties.Items.Cast<object>().FirstOrDefault(i => i.ToString().ToLower().Equals(combo.Text.ToLower()));
                    if (match != null)
                    {
                        combo.SelectedItem = match;
                    }
                }

                if (showPopup)
                {
                    // The popup is shown when nothing matched exactly, or when the match is a
                    // VirtualADM, because that name stands for several streets still to be chosen.
                    if (match == null || match is VirtualADM)
                    {
                        combo.Popup -= new EventHandler(this.Combo_Popup);
                        combo.ShowPopup();
                        combo.Popup += new EventHandler(this.Combo_Popup);
                    }
                }
            }

            if (updateChild)
            {
                this.UpdateChildComboControl(combo);
            }
        }

        /// <summary>
        /// Reloads child's list under parentADM and keeps the child's earlier selection when the
        /// new list still contains it. While typing, the child's TextChanged stays attached, so
        /// changes made here may run Combo_TextChanged for the child.
        /// </summary>
        private void LoadChildren(ADM parentADM, ComboBoxEdit child)
        {
            if (!this.isKeyDown)
            {
                this.LockEvents(child);
            }

            ADM childADM = null;
            if (child.SelectedItem is long)
            {
                childADM = ADMDictionaryFramework.GetADM((long)child.SelectedItem);
                // Same display-flag rules as LoadChildrenToCache, so the remembered item matches
                // the flags of the freshly loaded items.
                childADM.UseLookupName = (childADM.AdmLevel == ADMLevel.Street && childADM.DirectParentId.HasValue && childADM.DirectParentId.Value == parentADM.Id) ? false : true;
                childADM.UseLookupNameForSubcity = (parentADM.AdmLevel == ADMLevel.SubCity && childADM.AdmLevel == ADMLevel.Street && childADM.DirectParentId.HasValue && childADM.DirectParentId.Value != parentADM.Id);
            }
            else if (child.SelectedItem is ADM)
            {
                childADM = (child.SelectedItem as ADM);
            }

            child.SuspendLayout();
            child.Properties.Items.BeginUpdate();
            try
            {
                var levels = this.GetLevelsForControl(child.Name);
                // Items are loaded only when the child holds a level that directly follows the
                // parent's level. For example, a District parent fills a child registered for
                // Municipality or SubMunicipality. Any other pairing leaves the child empty with a
                // null cache.
                if ((parentADM.AdmLevel == ADMLevel.Country && levels.Any(l => l == ADMLevel.Region))
                    || (parentADM.AdmLevel == ADMLevel.Region && levels.Any(l => l == ADMLevel.District))
                    || (parentADM.AdmLevel == ADMLevel.District && levels.Any(l => l == ADMLevel.Municipality || l == ADMLevel.SubMunicipality))
                    || (parentADM.AdmLevel == ADMLevel.Municipality && levels.Any(l => l == ADMLevel.City || l == ADMLevel.SubCity))
                    || (parentADM.AdmLevel == ADMLevel.SubMunicipality && levels.Any(l => l == ADMLevel.City || l == ADMLevel.SubCity))
                    || (parentADM.AdmLevel == ADMLevel.City && levels.Any(l => l == ADMLevel.Street))
                    || (parentADM.AdmLevel == ADMLevel.SubCity && levels.Any(l => l == ADMLevel.Street)))
                {
                    this.LoadChildrenToCache(child.Name, parentADM);

                    child.Properties.Items.AddRange(this.originalComboItems[child.Name].ToArray());
                }
                else
                {
                    this.originalComboItems[child.Name] = null;
                    child.Properties.Items.Clear();
                }
            }
            finally
            {
                child.Properties.Items.EndUpdate();
                child.ResumeLayout();
            }

            // Contains relies on ADM's equality, so a matching ADM taken from a long id is found
            // when equality compares by value.
            if (childADM != null && this.originalComboItems[child.Name] != null
                && this.originalComboItems[child.Name].Contains(childADM))
            {
                child.SelectedItem = childADM;
            }
            else if (child.SelectedItem is string && !String.IsNullOrEmpty(child.SelectedItem as string))
            {
                this.UpdateComboSelection(child, false, true, false);
            }

            this.UpdateComboColor(child);

            if (!this.isKeyDown)
            {
                this.UnlockEvents(child);
            }
        }

        /// <summary>
        /// Gathers the children of parentADM at each level of the combo, deepest level first; every
        /// item must be an ADM because of the casts below. UseLookupName is false only for a street
        /// directly under parentADM. UseLookupNameForSubcity is true only for a street listed under
        /// a SubCity parent that is not its direct parent.
        /// </summary>
        private void LoadChildrenToCache(String childName, ADM parentADM)
        {
            var levels = this.GetLevelsForControl(childName);
            var items = new List<Object>();

            foreach (var l in levels)
            {
                items.AddRange(ADMDictionaryFramework.GetAllChildren(parentADM, l));
            }

            items.ForEach(c => (c as ADM).UseLookupName = ((c as ADM).AdmLevel == ADMLevel.Street && (c as ADM).DirectParentId.HasValue && (c as ADM).DirectParentId.Value == parentADM.Id) ? false : true);
            items.ForEach(c => (c as ADM).UseLookupNameForSubcity = (parentADM.AdmLevel == ADMLevel.SubCity && (c as ADM).AdmLevel == ADMLevel.Street && (c as ADM).DirectParentId.HasValue && (c as ADM).DirectParentId.Value != parentADM.Id));

            // Applies when parentADM is a city-with-delegates (matched by the enum value) or that
            // city's municipality.
            if (Enum.GetValues(typeof(ADMCitiesWithDelegates)).Cast<ADMCitiesWithDelegates>()
                .Any(c => parentADM.Id == (Int64)c || parentADM.Id == c.GetMunicipalityId()))
            {
                if (levels.Any(l => l == ADMLevel.Street))
                {
                    // For each FullStreetName shared by more than one street, one VirtualADM is
                    // added with the delegate city as ParentId. For example, two "Main St" entries
                    // in different delegate districts add one "Main St" entry, and a street name
                    // that occurs once adds nothing.
                    var streets = items.Cast<ADM>()
                                .GroupBy(c => c.FullStreetName)
                                .Where(g => g.Count() > 1)
                                .Select(g => g.First())
                                .Select(s => new VirtualADM(
                                    s.FullStreetName,
                                    s.Name2 + s.Name + s.StreetPrefix,
                                    (Int64)Enum.GetValues(typeof(ADMCitiesWithDelegates))
                                    .Cast<ADMCitiesWithDelegates>()
                                    .Where(c =>
                                        c.GetMunicipalityId() ==
                                        s.GetMunicipality().Id)
                                    .First()
                            ))
                             .Cast<object>();

                    items.AddRange(streets);
                }
            }

            // Streets sort by Name2, Name, StreetPrefix and StreetCityPart, virtual entries by
            // OrderByName, and everything else by ToString. The cache holds a deferred OrderBy
            // over items, so each Count, ToArray or Contains runs the sort again.
            this.originalComboItems[childName] = items.OrderBy(c => ((c is ADM && (c as ADM).AdmLevel == ADMLevel.Street) ?
                                                      (c as ADM).Name2 + (c as ADM).Name + (c as ADM).StreetPrefix + (c as ADM).StreetCityPart
                                                      : ((c is VirtualADM) ? (c as VirtualADM).OrderByName : c.ToString())
                                                ));
        }

        private void InitializeManager()
        {
            this.admLevelControl = new Dictionary<ADMLevel, String>();
            this.controls = new Dictionary<String, ComboBoxEdit>();
            this.parentChild = new Dictionary<String, String>();
            this.originalComboItems = new Dictionary<String, IEnumerable<object>>();

            // The bounds start inverted (lowest at the top level, top at the deepest), so the
            // first Add sets both.
            this.lowestAdmLevel = ADMLevel.Country;
            this.topAdmLevel = ADMLevel.Street;
        }

        /// <summary>
        /// Returns the selected ADM, resolving a long id through the dictionary; text, VirtualADM
        /// or no selection gives null.
        /// </summary>
        private ADM GetComboSelectedItem(ComboBoxEdit combo)
        {
            if (combo != null)
            {
                if (combo.SelectedItem != null)
                {
                    if (combo.SelectedItem is long)
                    {
                        return ADMDictionaryFramework.GetADM((long)combo.SelectedItem);
                    }
                    else if (combo.SelectedItem is ADM)
                    {
                        return (combo.SelectedItem as ADM);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Cascades downward. It first clears every combo below this one, keeping their text. The
        /// child then loads under this combo's selection. If this combo is blank, it loads under
        /// the deepest selected combo, or the master when nothing is selected. Unresolved text
        /// leaves the child empty. The call recurses into the child, so the whole chain below is
        /// refreshed.
        /// </summary>
        private void UpdateChildComboControl(ComboBoxEdit combo)
        {
            if (this.parentChild.ContainsKey(combo.Name))
            {
                var parent = this.GetComboSelectedItem(combo);
                this.ClearChildControl(combo.Name, true);

                ADM pAdm = null;
                if (parent == null)
                {
                    if (String.IsNullOrEmpty(combo.Text.Trim()))
                    {
                        pAdm = this.LowestSelectedADMId.HasValue ? ADMDictionaryFramework.GetADM(this.LowestSelectedADMId.Value) : this.master;
                    }
                }
                else
                {
                    pAdm = parent;
                }

                if (pAdm != null)
                {
                    this.LoadChildren(pAdm, this.controls[this.parentChild[combo.Name]]);
                }

                this.UpdateChildComboControl(this.controls[this.parentChild[combo.Name]]);
            }
        }

        /// <summary>
        /// Cascades upward. When this combo has a selection, the parent combo gets the matching
        /// ancestor. For a VirtualADM that is its ParentId city, and for an ADM it is the first
        /// ancestor found at the parent's levels, deepest first. The parent is changed only when
        /// that ancestor differs from its current selection. The call then recurses with the
        /// parent, so picking a street can fill city, municipality and the levels above.
        /// </summary>
        private void UpdateParentComboControl(ComboBoxEdit combo)
        {
            if (this.parentChild.Values.Contains(combo.Name))
            {
                Object child = null;
                if (combo.SelectedItem != null)
                {
                    if (combo.SelectedItem is long)
                    {
                        child = ADMDictionaryFramework.GetADM((long)combo.SelectedItem);
                    }
                    else if (combo.SelectedItem is ADM)
                    {
                        child = (combo.SelectedItem as ADM);
                    }
                    else if (combo.SelectedItem is VirtualADM)
                    {
                        child = (combo.SelectedItem as VirtualADM);
                    }
                }

                if (child != null)
                {
                    var parent = this.controls[this.parentChild.First(p => p.Value.Equals(combo.Name)).Key];

                    // Locked so that setting the parent's value does not run Combo_TextChanged on
                    // it, which would clear and reload this combo.
                    this.LockEvents(parent);
                    var parentAdm = this.GetComboSelectedItem(parent);
                    ADM newParentAdm = null;

                    if (child is VirtualADM)
                    {
                        newParentAdm = ADMDictionaryFramework.GetADM((child as VirtualADM).ParentId);
                        newParentAdm.UseLookupName = (newParentAdm.AdmLevel == ADMLevel.Street) ? false : true;
                    }
                    else if (child is ADM)
                    {
                        var levels = this.GetLevelsForControl(parent.Name);
                        if (levels.Count() > 0)
                        {
                            foreach (var l in levels)
                            {
                                newParentAdm = ADMDictionaryFramework.GetParent(child as ADM, l);
                                if (newParentAdm != null)
                                {
                                    newParentAdm.UseLookupName = (newParentAdm.AdmLevel == ADMLevel.Street) ? false : true;
                                    break;
                                }
                            }
                        }
                    }

                    if (newParentAdm != null)
                    {
                        if (parentAdm == null || parentAdm.Id != newParentAdm.Id)
                        {
                            parent.EditValue = newParentAdm;
                            // This combo's items are re-flagged against the new parent, using the
                            // same rules as LoadChildrenToCache.
                            foreach (var i in combo.Properties.Items)
                            {
                                if (i is ADM)
                                {
                                    (i as ADM).UseLookupName = ((i as ADM).AdmLevel == ADMLevel.Street && (i as ADM).DirectParentId.HasValue && (i as ADM).DirectParentId.Value == newParentAdm.Id) ? false : true;
                                    (i as ADM).UseLookupNameForSubcity = (newParentAdm.AdmLevel == ADMLevel.SubCity && (i as ADM).AdmLevel == ADMLevel.Street && (i as ADM).DirectParentId.HasValue && (i as ADM).DirectParentId.Value != newParentAdm.Id);
                                }
                            }
                            if (child is ADM)
                            {
                                // A null cache makes the next filter or popup reload this combo's
                                // list from the new parent.
                                this.originalComboItems[combo.Name] = null;
                            }
                            combo.EditValue = child;
                        }
                    }

                    this.UnlockEvents(parent);
                    this.UpdateComboColor(parent);

                    this.UpdateParentComboControl(parent);
                }
            }
        }

        /// <summary>
        /// Returns every level mapped to the named combo, ordered by descending numeric value, so
        /// the deepest level comes first; an unknown name gives an empty sequence.
        /// </summary>
        private IEnumerable<ADMLevel> GetLevelsForControl(String name)
        {
            var list = new List<ADMLevel>();

            foreach (var pair in this.admLevelControl)
            {
                if (pair.Value.Equals(name))
                {
                    list.Add(pair.Key);
                }
            }

            return list.OrderByDescending(l => (Byte)l);
        }

        /// <summary>
        /// Returns the combo whose child is childName, or null when childName is not a child of any
        /// combo.
        /// </summary>
        private ComboBoxEdit GetParentControl(String childName)
        {
            foreach (var pair in this.parentChild)
            {
                if (pair.Value.Equals(childName))
                {
                    return this.controls[pair.Key];
                }
            }

            return null;
        }

        /// <summary>
        /// Clears the child of parentName, not parentName itself. With recurrent set, deeper
        /// descendants are cleared first. Selection and items are dropped but the text is kept, so
        /// the combo then shows grey or red instead of black.
        /// </summary>
        private void ClearChildControl(String parentName, Boolean recurrent)
        {
            if (this.parentChild.ContainsKey(parentName))
            {
                String child = this.parentChild[parentName];

                if (recurrent && this.parentChild.ContainsKey(child))
                {
                    this.ClearChildControl(child, recurrent);
                }

                var combo = this.controls[child];

                this.LockEvents(combo);

                // The text is saved and restored because clearing the items and setting
                // SelectedIndex to -1 can blank it.
                String txt = combo.Text;
                combo.Properties.Items.Clear();
                combo.SelectedIndex = -1;
                combo.Text = txt;

                this.UnlockEvents(combo);
                this.UpdateComboColor(combo);
            }
        }

        /// <summary>
        /// Numeric level of the first mapping found for the named combo.
        /// </summary>
        private Byte GetControlLevelOrder(String c)
        {
            return (Byte)this.admLevelControl.First(a => a.Value.Equals(c)).Key;
        }

        #endregion private methods

        #region types

        /// <summary>
        /// List entry for a street name that occurs more than once under a city with delegates.
        /// Choosing it sets the parent combo to ParentId, and the real street is then picked from
        /// the filtered list. OrderByName falls back to the display name when it is null or empty.
        /// </summary>
        private class VirtualADM
        {
            private String displayName;
            private String orderByName;
            private Int64 parentId;

            public VirtualADM(String displayName, String orderByName, Int64 parentId)
            {
                this.displayName = displayName;
                this.orderByName = String.IsNullOrEmpty(orderByName) ? displayName : orderByName;
                this.parentId = parentId;
            }

            public String DisplayName
            {
                get { return this.displayName; }
            }

            public String OrderByName
            {
                get { return this.orderByName; }
            }

            public Int64 ParentId
            {
                get { return this.parentId; }
            }

            public override string ToString()
            {
                return this.displayName;
            }
        }

        #endregion types
    }
}
