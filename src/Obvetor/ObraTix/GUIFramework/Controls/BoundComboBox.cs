/*
 * Wraps the DevExpress lookup editor as a simple combo box. DataSource, DisplayMember and
 * ValueMember pass straight through to Properties. The drop-down shows a single DisplayMember
 * column with no header or footer, and its row count shrinks to the item count whenever the list
 * changes. Change notification can be delayed through a timer so that quick successive edits raise
 * one event. In dictionary value mode, values set from code are added to the list when missing, a
 * long id of 0 clears the selection, and the text colour reflects the selected item's deleted flag
 * and validity dates.
 */
namespace Obvetor.ObraTix.GUIFramework.Controls
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Obvetor.ObraTix.GUIFramework.Controls.CustomSearch;
    using Obvetor.ObraTix.Model.Abstract.Dictionaries;
    using Obvetor.ObraTix.Model.Entities.Dictionaries;

    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;

    [System.Diagnostics.CodeAnalysis.SuppressMessage(
        "Microsoft.StyleCop.CSharp.DocumentationRules",
        "SA1600:ElementsMustBeDocumented",
        Justification = "Only for desktop SharpDevelop/VisualStudio design-time control")]
    public class BoundComboBox : LookUpEdit
    {
        /// <summary>
        /// Kept here and pushed to the repository item each time it is set.
        /// </summary>
        private bool useContainsFilter;
        /// <summary>
        /// Delays EditValueChanged. Its Interval also acts as the switch: exactly 1 means raise the
        /// event at once, and any other value means wait for the tick.
        /// </summary>
        private Timer changeTimer = new Timer();
        /// <summary>
        /// Cap for drop-down rows used by OnListChanged. InitializeSettings replaces the 7 with the
        /// editor's own default.
        /// </summary>
        private int dropDownRows = 7;
        private bool dictionaryValueMode;

        private IContainer components;

        /// <summary>
        /// The timer starts disabled with Interval 1, so events are not delayed until
        /// ItemChangeDelay is set to another value.
        /// </summary>
        public BoundComboBox()
        {
            this.InitializeComponent();
            this.InitializeSettings();
            this.changeTimer.Interval = 1;
            this.changeTimer.Enabled = false;
            this.changeTimer.Tick += this.NotifyAfterSelectingItem;
        }

        public BoundComboBox(IContainer container)
        {
            // Registers with the designer container, then runs the same setup as the parameterless
            // constructor.
            container.Add(this);
            this.InitializeComponent();
            this.InitializeSettings();
            this.changeTimer.Interval = 1;
            this.changeTimer.Enabled = false;
            this.changeTimer.Tick += this.NotifyAfterSelectingItem;
        }

        /// <summary>
        /// Delay in milliseconds before EditValueChanged is raised. Only the value 1 turns the
        /// delay off, because RaiseEditValueChanged checks for exactly that number.
        /// </summary>
        public int ItemChangeDelay
        {
            get
            {
                return this.changeTimer.Interval;
            }

            set
            {
                this.changeTimer.Interval = value;
            }
        }

        public bool UseContainsFilter
        {
            get
            {
                return this.useContainsFilter;
            }

            set
            {
                this.useContainsFilter = value;
                // The contains filter only reaches the repository item when it is a
                // ObvetorRepositoryItem. Otherwise the flag is kept here only.
                if (this.Properties is ObvetorRepositoryItem)
                {
                    (this.Properties as ObvetorRepositoryItem).SetUseContainsFilter(this.useContainsFilter);
                }
            }
        }

        /// <summary>
        /// Turning this on replaces the current DataSource with an empty list of dictionary values,
        /// so items arrive only through EditValue assignments, and attaches the colouring handler.
        /// Turning it off detaches the handler but keeps the list.
        /// </summary>
        public bool DictionaryValueMode
        {
            get
            {
                return this.dictionaryValueMode;
            }

            set
            {
                this.dictionaryValueMode = value;
                if (this.dictionaryValueMode)
                {
                    this.DataSource = new List<AbstractSimpleDictionaryValue>();
                    this.EditValueChanged += this.BoundComboBox_EditValueChanged;
                }
                else
                {
                    this.EditValueChanged -= this.BoundComboBox_EditValueChanged;
                }
            }
        }

        public object DataSource
        {
            get
            {
                return this.Properties.DataSource;
            }

            set
            {
                this.Properties.DataSource = value;

                // The column is rebuilt here only if DisplayMember was already set. OnLoaded
                // repeats the step, so a DisplayMember set later still ends up as the only column.
                if (!string.IsNullOrEmpty(this.Properties.DisplayMember))
                {
                    this.Properties.Columns.Clear();
                    this.Properties.Columns.Add(new LookUpColumnInfo(this.Properties.DisplayMember));
                }
            }
        }

        public string DisplayMember
        {
            get
            {
                return this.Properties.DisplayMember;
            }

            set
            {
                this.Properties.DisplayMember = value;
            }
        }

        public string ValueMember
        {
            get
            {
                return this.Properties.ValueMember;
            }

            set
            {
                this.Properties.ValueMember = value;
            }
        }

        public override object EditValue
        {
            get
            {
                return base.EditValue;
            }

            set
            {
                // In dictionary mode the list is extended before the value is stored, so the
                // lookup can find and display the matching item.
                if (this.dictionaryValueMode && value != null)
                {
                    AbstractSimpleDictionaryValue newValue = null;
                    IList sourceList = null;
                    // Only IList and IListSource sources can be extended; any other source type
                    // skips this step.
                    if (Properties.DataSource is IList)
                    {
                        sourceList = Properties.DataSource as IList;
                    }
                    else if (Properties.DataSource is IListSource)
                    {
                        sourceList = (Properties.DataSource as IListSource).GetList();
                    }

                    if (sourceList != null)
                    {
                        // A dictionary value object is appended as is when missing. A nonzero long
                        // is treated as an id, resolved through GetValueById, and appended only if
                        // that item is not already present. Example: EditValue = 42L resolves id
                        // 42, adds that item if it is absent, then stores 42L.
                        if (value is AbstractSimpleDictionaryValue && !sourceList.Contains((value as AbstractSimpleDictionaryValue)))
                        {
                            newValue = value as AbstractSimpleDictionaryValue;
                        }
                        else if (value is long && (long)value != 0)
                        {
                            newValue = Framework.GenericDictionaryFramework.GetValueById((long)value);
                            if (sourceList.Contains(newValue))
                            {
                                newValue = null;
                            }
                        }

                        if (newValue != null)
                        {
                            sourceList.Add(newValue);
                        }
                    }
                }

                // In dictionary mode the id 0 means no selection, so the editor is cleared rather
                // than searched for an item with id 0.
                if (this.dictionaryValueMode && value is long && (long)value == 0)
                {
                    base.EditValue = null;
                    return;
                }

                base.EditValue = value;
            }
        }

        /// <summary>
        /// With Interval 1 the event goes out at once. Otherwise each change disables and
        /// re-enables the timer, which restarts the countdown, so only the last of several quick
        /// changes raises the event through NotifyAfterSelectingItem.
        /// </summary>
        protected override void RaiseEditValueChanged()
        {
            if (this.changeTimer.Interval == 1)
            {
                base.RaiseEditValueChanged();
            }
            else
            {
                this.changeTimer.Enabled = false;
                this.changeTimer.Enabled = true;
            }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            // The repository item is created as ObvetorRepositoryItem so UseContainsFilter can
            // reach it. The item keeps a link back to this editor.
            ObvetorRepositoryItem fProperties = new ObvetorRepositoryItem();
            fProperties.SetOwnerEdit(this);
            return fProperties;
        }

        /// <summary>
        /// Caps the drop-down height at the item count. With a cap of 7, a list of 3 gives 3 rows
        /// and a list of 20 gives 7. Sources that are neither IList nor IListSource keep their
        /// current row count.
        /// </summary>
        protected override void OnListChanged(ListChangedEventArgs e)
        {
            base.OnListChanged(e);
            if (this.Properties.DataSource != null)
            {
                if (this.Properties.DataSource is IList)
                {
                    if ((this.Properties.DataSource as IList).Count < this.dropDownRows)
                    {
                        this.Properties.DropDownRows = (this.Properties.DataSource as IList).Count;
                    }
                    else
                    {
                        this.Properties.DropDownRows = this.dropDownRows;
                    }
                }
                else if (this.Properties.DataSource is IListSource && (this.Properties.DataSource as IListSource).GetList() != null)
                {
                    if ((this.Properties.DataSource as IListSource).GetList().Count < this.dropDownRows)
                    {
                        this.Properties.DropDownRows = (this.Properties.DataSource as IListSource).GetList().Count;
                    }
                    else
                    {
                        this.Properties.DropDownRows = this.dropDownRows;
                    }
                }
            }
        }

        /// <summary>
        /// Reapplies the single DisplayMember column once the editor is loaded, after designer-set
        /// properties are in place.
        /// </summary>
        protected override void OnLoaded()
        {
            base.OnLoaded();

            if (!string.IsNullOrEmpty(this.Properties.DisplayMember))
            {
                this.Properties.Columns.Clear();
                this.Properties.Columns.Add(new LookUpColumnInfo(this.Properties.DisplayMember));
            }
        }

        /// <summary>
        /// Moves a BindingSource's position to the selected row, so controls bound to the same
        /// BindingSource follow the selection.
        /// </summary>
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            if (Properties.DataSource != null && Properties.DataSource is BindingSource)
            {
                (Properties.DataSource as BindingSource).Position = ItemIndex;
            }
        }

        /// <summary>
        /// Captures the editor's default DropDownRows as the cap before any list can shrink it. It
        /// also hides the drop-down header and footer.
        /// </summary>
        private void InitializeSettings()
        {
            this.dropDownRows = this.Properties.DropDownRows;
            this.Properties.ShowFooter = false;
            this.Properties.ShowHeader = false;
        }

        /// <summary>
        /// Picks the text colour from the selected dictionary value. It is red when DateTo is
        /// earlier than Framework.GetBusinessTime or the value is deleted, and blue when DateFrom
        /// is later. It is black otherwise, or when no value resolves. A long EditValue is resolved
        /// by id, as in the EditValue setter.
        /// </summary>
        private void BoundComboBox_EditValueChanged(object sender, EventArgs e)
        {
            if (this.dictionaryValueMode)
            {
                AbstractSimpleDictionaryValue val = null;
                
                if (this.EditValue is AbstractSimpleDictionaryValue) 
                {
                    val = this.EditValue as AbstractSimpleDictionaryValue;
                } 
                else if (this.EditValue is long) 
                {
                    val = Framework.GenericDictionaryFramework.GetValueById((long) this.EditValue);
                }

                this.Properties.Appearance.ForeColor = Color.Black;

                if (val != null)
                {
                    if ((val.DateTo.HasValue && val.DateTo < Framework.GetBusinessTime()) || val.Deleted)
                    {
                        this.Properties.Appearance.ForeColor = Color.Red;
                    }
                    else if (val.DateFrom > Framework.GetBusinessTime())
                    {
                        this.Properties.Appearance.ForeColor = Color.Blue;
                    }
                }
            }
        }

        /// <summary>
        /// Stops the timer first so the event fires once per burst, then raises the base event
        /// directly, bypassing the delay check in the override.
        /// </summary>
        private void NotifyAfterSelectingItem(object sender, EventArgs e)
        {
            this.changeTimer.Enabled = false;
            base.RaiseEditValueChanged();
        }

        /// <summary>
        /// Disposes the designer container created in InitializeComponent along with the editor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
