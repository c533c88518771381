/*
 * Drives a DevExpress ComboBoxEdit that lets the user pick a KOG belonging to an ADM by typing
 * part of its name. LoadKOG fills the list with one KOGLookUpElement per KOG and one per synonym,
 * always behind a blank first item. Each text change rebuilds the list down to the entries whose
 * KOG object name contains every typed word. KOGLookUpFormatter makes the box show only an
 * element's label, and the text turns red whenever the value is not a known KOG. The forceLock
 * flag, set by key presses and by LoadKOG, suppresses selection-change notifications while the
 * user types or while the list is reloaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Obvetor.ObraTix.Model.Entities.KOG;
using static Obvetor.ObraTix.Framework;
using System.Windows.Forms;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using System.Drawing;

namespace Obvetor.ObraTix.LookUpManager
{
    /// <summary>
    /// One selectable entry: a KOG paired with the text it is listed under, which is either its
    /// object name or one of its synonyms, so one KOG can appear several times.
    /// </summary>
    public class KOGLookUpElement
    {
        private KOGElement kog;
        private string label;
        private bool dummy;

        public KOGLookUpElement(KOGElement kog, string label)
        {
            this.kog = kog;
            this.label = label;
            dummy = false;
        }

        public bool Dummy
        {
            get { return dummy; }
            set { dummy = value; }
        }

        public KOGElement KOG
        {
            get { return this.kog; }
        }

        public string Label
        {
            get { return this.label; }
        }

        /// <summary>
        /// Label followed by the building and apartment in brackets; for example, label "Hall",
        /// building "12" and apartment "3" give "Hall (12/3)". With no building number, only the
        /// label is returned, and with an empty label the result starts with " (".
        /// </summary>
        public string LabelWithAddress
        {
            get
            {
                string result = string.Empty;

                if (!string.IsNullOrEmpty(label))
                {
                    result = label;
                }

                if (!string.IsNullOrEmpty(kog.BuildingNumber))
                {
                    if (string.IsNullOrEmpty(result))
                    {
                        result = " (" + kog.BuildingNumber;
                    }
                    else
                    {
                        result += " (" + kog.BuildingNumber;
                    }

                    if (!string.IsNullOrEmpty(kog.ApartmentNumber))
                    {
                        result += "/" + kog.ApartmentNumber;
                    }
                    result += ")";
                }

                return result;
            }
        }

        /// <summary>
        /// Used wherever the element is turned into text without the custom formatter, so those
        /// places show the address too.
        /// </summary>
        public override string ToString()
        {
            return LabelWithAddress;
        }
    }

    /// <summary>
    /// Assigned as the combo's display and edit format, so the box shows a selected element's bare
    /// label rather than the label with address.
    /// </summary>
    public class KOGLookUpFormatter : IFormatProvider, ICustomFormatter
    {
        #region IFormatProvider Members

        public object GetFormat(Type formatType)
        {
            if (formatType == typeof(ICustomFormatter))
            {
                return this;
            }
            return null;
        }

        #endregion

        #region ICustomFormatter Members

        /// <summary>
        /// Null gives an empty string, a lookup element gives its Label, and any other value, such
        /// as typed text, falls back to its own ToString.
        /// </summary>
        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (arg == null)
            {
                return string.Empty;
            }

            KOGLookUpElement kogLookUpElement = null;

            if (arg is KOGLookUpElement)
            {
                kogLookUpElement = (KOGLookUpElement)arg;
            }

            if (kogLookUpElement != null)
            {
                return kogLookUpElement.Label;
            }

            return arg.ToString();
        }

        #endregion


    }

    public class KOGLookUpManager : IDisposable
    {
        /// <summary>
        /// True while selection changes must not be reported: set by KeyDown for typing keys and by
        /// ForceLockEvents, and cleared by KeyUp and ForceUnlockEvents.
        /// </summary>
        private bool forceLock = false;
        /// <summary>
        /// Full unfiltered list from the last LoadKOG; UpdateComboBox filters from this copy
        /// because it clears the combo's own items.
        /// </summary>
        private List<KOGLookUpElement> kogLookupElements = new List<KOGLookUpElement>();
        private ComboBoxEdit kogComboBox;
        private ADM admElement;
        private bool readOnlyMode;

        public event EventHandler KogSelectedIndexChanged;
        public event EventHandler KogLoaded;

        /// <summary>
        /// Takes over the given combo: switches off built-in auto-complete in favour of this
        /// class's filtering and wires the key, text, popup and selection handlers.
        /// </summary>
        public KOGLookUpManager(ComboBoxEdit kogComboBox)
        {
            forceLock = false;
            this.kogComboBox = kogComboBox;

            this.kogComboBox.Properties.TextEditStyle = TextEditStyles.Standard;

            this.kogComboBox.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.kogComboBox.Properties.DisplayFormat.Format = new KOGLookUpFormatter();
            this.kogComboBox.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.kogComboBox.Properties.EditFormat.Format = new KOGLookUpFormatter();

            this.kogComboBox.Properties.AutoComplete = false;
            this.kogComboBox.Properties.ImmediatePopup = true;

            this.kogComboBox.TextChanged += KogComboBox_TextChanged;
            this.kogComboBox.QueryPopUp += KogComboBox_QueryPopUp;
            this.kogComboBox.KeyDown += KogComboBox_KeyDown;
            this.kogComboBox.KeyUp += KogComboBox_KeyUp;
            this.kogComboBox.SelectedIndexChanged += KogComboBox_SelectedIndexChanged;
        }

        /// <summary>
        /// Rebuilds the list for a new ADM while keeping whatever the user had typed, and reselects
        /// a matching entry without raising a selection notification.
        /// </summary>
        public void LoadKOG(ADM admElement, bool readOnlyMode)
        {
            // Detaches the text and popup handlers so that clearing the items and restoring the
            // text below do not trigger filtering.
            ForceLockEvents();

            this.admElement = admElement;
            this.readOnlyMode = readOnlyMode;

            string currentEditText = string.Empty;
            if (this.kogComboBox.EditValue != null && !string.IsNullOrEmpty(this.kogComboBox.Text.Trim()))
            {
                currentEditText = this.kogComboBox.Text.Trim();
            }
            
            this.kogComboBox.Properties.Items.Clear();
            this.kogLookupElements.Clear();

            // The blank first item lets the user clear the choice, and the popup logic treats a
            // count of 1 as meaning that only the blank item is present.
            if (this.admElement.KOGList.Count > 0)
            {
                this.kogComboBox.Properties.Items.Add(string.Empty);

                List<KOGLookUpElement> elements = new List<KOGLookUpElement>();

                foreach (KOGElement kog in this.admElement.KOGList)
                {
                    // Entries hold a read-only clone, so the list does not share instances with
                    // the ADM's KOGList.
                    KOGElement newKOGElement = (KOGElement)kog.CloneReadOnly();
                    KOGLookUpElement kogLookUp = new KOGLookUpElement(newKOGElement, newKOGElement.ObjectName);
                    elements.Add(kogLookUp);

                    foreach (KOGSynonym synonym in newKOGElement.SynonymsList)
                    {
                        KOGLookUpElement kogLookUpSynonym = new KOGLookUpElement(newKOGElement, synonym.Name);
                        elements.Add(kogLookUpSynonym);
                    }
                }

                // Sorting by the KOG's NameWithAddress, and not by label, keeps every synonym next
                // to its KOG; because OrderBy is stable, the object-name entry stays ahead of its
                // synonyms.
                elements = elements.OrderBy(k => k.KOG.NameWithAddress).ToList();

                this.kogComboBox.Properties.Items.AddRange(elements);
                this.kogLookupElements.AddRange(elements);
            }

            if (!string.IsNullOrEmpty(currentEditText))
            {
                this.kogComboBox.Text = currentEditText;

                // The label comparison ignores case; the loop does not stop at the first hit, so
                // if several labels match, the last one ends up selected.
                for (int j = 0; j < this.kogComboBox.Properties.Items.Count; j++)
                {
                    if ((this.kogComboBox.Properties.Items[j] is KOGLookUpElement) && (this.kogComboBox.Properties.Items[j] as KOGLookUpElement).Label.ToLower().Equals(currentEditText.ToLower()))
                    {
                        // Detached around the assignment so that restoring the selection does not
                        // report a change to listeners.
                        this.kogComboBox.SelectedIndexChanged -= KogComboBox_SelectedIndexChanged;
                        this.kogComboBox.SelectedItem = this.kogComboBox.Properties.Items[j];
                        this.kogComboBox.SelectedIndexChanged += KogComboBox_SelectedIndexChanged;
                    }
                }
            }
            else
            {
                this.kogComboBox.SelectedIndex = -1;
            }

            if (this.kogComboBox.IsPopupOpen)
            {
                this.kogComboBox.ClosePopup();
            }

            // Reattaches the handlers and clears forceLock; it must pair with the ForceLockEvents
            // call above, otherwise handlers would be missing or subscribed twice.
            ForceUnlockEvents();

            if (KogLoaded != null)
            {
                KogLoaded(this, EventArgs.Empty);
            }

            UpdateComboColor(this.kogComboBox);
        }

        #region IDisposable Members

        /// <summary>
        /// Removing with a freshly created delegate works because delegates compare equal when they
        /// share a target and method.
        /// </summary>
        public void Dispose()
        {
            if (kogComboBox != null)
            {
                this.kogComboBox.TextChanged -= new EventHandler(KogComboBox_TextChanged);
                this.kogComboBox.QueryPopUp -= new System.ComponentModel.CancelEventHandler(KogComboBox_QueryPopUp);
                this.kogComboBox.KeyDown -= new KeyEventHandler(KogComboBox_KeyDown);
                this.kogComboBox.KeyUp -= new KeyEventHandler(KogComboBox_KeyUp);

                this.kogComboBox.Properties.Items.Clear();
            }
            this.kogLookupElements.Clear();
        }

        #endregion

        /// <summary>
        /// Releases the lock set in KeyDown once a typing key comes back up; Enter is excluded so
        /// that it neither sets nor clears the lock.
        /// </summary>
        void KogComboBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                forceLock = false;
            }

            // Backspace that empties the box restores the full unfiltered list.
            if (e.KeyCode == Keys.Back && string.IsNullOrEmpty(this.kogComboBox.Text))
            {
                UpdateComboBox(this.kogComboBox);
            }
        }

        /// <summary>
        /// Ignored while forceLock is set, so only selections made outside typing, such as picking
        /// from the popup, close the popup and are reported.
        /// </summary>
        void KogComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!forceLock)
            {
                if (this.kogComboBox.IsPopupOpen)
                {
                    this.kogComboBox.ClosePopup();
                }

                if (KogSelectedIndexChanged != null)
                {
                    KogSelectedIndexChanged(sender, e);
                }

                UpdateComboColor(this.kogComboBox);
            }
        }

        /// <summary>
        /// Down opens the popup only when there is something besides the blank item, and it is
        /// swallowed when there is not; any other key except Enter locks selection reporting until
        /// KeyUp.
        /// </summary>
        void KogComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            Keys key = e.KeyCode;
            if (key == System.Windows.Forms.Keys.Down)
            {
                ComboBoxEdit combo = (ComboBoxEdit)sender;
                if (!combo.IsPopupOpen)
                {
                    if (combo.Properties.Items.Count > 1)
                    {
                        combo.ShowPopup();
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    if (combo.Properties.Items.Count == 1)
                    {
                        e.Handled = true;
                    }
                }
            }
            else if (e.KeyCode != Keys.Enter)
            {
                forceLock = true;
            }
        }

        /// <summary>
        /// Black when read-only, when the value is a lookup element, or when it is a number that
        /// resolves to a known KOG; free text, or an empty value outside read-only mode, shows red.
        /// </summary>
        private void UpdateComboColor(ComboBoxEdit combo)
        {
            if (readOnlyMode || combo.EditValue is KOGLookUpElement || (combo.EditValue is Int64 && Framework.KOGDictionaryFramework.GetKOGElementById(Convert.ToInt64(combo.EditValue)) != null))
            {
                combo.ForeColor = Color.Black;
            }
            else
            {
                combo.ForeColor = Color.Red;
            }
        }

        void KogComboBox_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ComboBoxEdit combo = (ComboBoxEdit)sender;
            // Cancels the popup when only the blank item is present.
            e.Cancel = combo.Properties.Items.Count == 1;
        }

        /// <summary>
        /// Every text change refilters the list and is also reported as a selection change, whether
        /// or not forceLock is set.
        /// </summary>
        void KogComboBox_TextChanged(object sender, EventArgs e)
        {
            ComboBoxEdit combo = sender as ComboBoxEdit;

            UpdateComboBox(combo);

            if (KogSelectedIndexChanged != null)
            {
                KogSelectedIndexChanged(sender, e);
            }
        }

        /// <summary>
        /// Rebuilds the items from kogLookupElements according to the current text and reopens the
        /// popup when anything matches.
        /// </summary>
        private void UpdateComboBox(ComboBoxEdit combo)
        {
            if (combo.IsPopupOpen)
            {
                combo.ClosePopup();
            }

            // Layout and item updates are suspended on both branches and resumed on both, so the
            // BeginUpdate and EndUpdate calls stay paired.
            combo.SuspendLayout();
            combo.Properties.Items.BeginUpdate();

            if (this.kogLookupElements.Count > 0)
            {
                combo.Properties.Items.Clear();
                combo.Properties.Items.Add(string.Empty);
                if (combo.Text == null || string.IsNullOrEmpty(combo.Text.Trim()))
                {
                    combo.Properties.Items.AddRange(this.kogLookupElements);
                }
                else
                {
                    // Space-separated words, all of which must appear in the object name in any
                    // order; for example, "main hall" matches "Main Sports Hall". Synonym entries
                    // are kept or dropped by their KOG's object name, not by their own label.
                    string[] searchItems = combo.Text.ToLower().Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries);

                    combo.Properties.Items.AddRange(this.kogLookupElements.Where(k => !string.IsNullOrEmpty(k.KOG.ObjectName) && searchItems.All(s => k.KOG.ObjectName.ToLower().Contains(s))).ToArray());
                }

                combo.Properties.Items.EndUpdate();
                combo.ResumeLayout();

                // More than one item means at least one match beyond the blank item.
                if (combo.Properties.Items.Count > 1)
                {
                    combo.ShowPopup();
                }
            }
            else
            {
                combo.Properties.Items.EndUpdate();
                combo.ResumeLayout();
            }

            UpdateComboColor(this.kogComboBox);
        }

        /// <summary>
        /// Used by LoadKOG so that programmatic changes neither filter the list nor report
        /// selections.
        /// </summary>
        private void ForceLockEvents()
        {
            this.forceLock = true;
            LockEvents();
        }

        private void ForceUnlockEvents()
        {
            this.forceLock = false;
            UnLockEvents();
        }

        /// <summary>
        /// Turning ImmediatePopup off keeps the popup from opening while the handlers are detached.
        /// </summary>
        private void LockEvents()
        {
            this.kogComboBox.TextChanged -= new EventHandler(KogComboBox_TextChanged);
            this.kogComboBox.QueryPopUp -= new System.ComponentModel.CancelEventHandler(KogComboBox_QueryPopUp);
            this.kogComboBox.Properties.ImmediatePopup = false;
        }

        private void UnLockEvents()
        {
            this.kogComboBox.TextChanged += new EventHandler(KogComboBox_TextChanged);
            this.kogComboBox.QueryPopUp += new System.ComponentModel.CancelEventHandler(KogComboBox_QueryPopUp);
            this.kogComboBox.Properties.ImmediatePopup = true;
        }
    }
}
