// Stand-in for DevExpress.XtraEditors (DevExpress WinForms suite, not served): the user control and
// scrollable panel bases, the date and time editors (a DateTimePicker inside), the checked list box,
// the track bars and the splitter, with their repository items and event arguments, as 026's filter
// blocks and controls call them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ScrollOrientation
    {
        HorizontalScroll,
        VerticalScroll
    }

    public delegate void XtraScrollEventHandler(object sender, XtraScrollEventArgs e);

    public class XtraScrollEventArgs : EventArgs
    {
        public XtraScrollEventArgs(ScrollOrientation orientation, int oldValue, int newValue)
        {
            ScrollOrientation = orientation;
            OldValue = oldValue;
            NewValue = newValue;
        }

        public ScrollOrientation ScrollOrientation { get; private set; }
        public int OldValue { get; private set; }
        public int NewValue { get; private set; }
    }

    /// <summary>A panel that scrolls its content; Scroll tells of each move.</summary>
    public class XtraScrollableControl : Panel
    {
        public XtraScrollableControl()
        {
            AutoScroll = true;
            base.Scroll += (s, e) => Scroll?.Invoke(this, new XtraScrollEventArgs(e.ScrollOrientation == System.Windows.Forms.ScrollOrientation.HorizontalScroll ? ScrollOrientation.HorizontalScroll : ScrollOrientation.VerticalScroll, e.OldValue, e.NewValue));
        }

        public bool AlwaysScrollActiveControlIntoView { get; set; } = true;

        public new event XtraScrollEventHandler Scroll;

        protected override Point ScrollToControl(Control activeControl)
        {
            return AlwaysScrollActiveControlIntoView ? base.ScrollToControl(activeControl) : DisplayRectangle.Location;
        }
    }

    public partial class BaseEdit
    {
        /// <summary>The layout control whose look the editor takes (kept only).</summary>
        public object StyleController { get; set; }

        /// <summary>Tells the handlers of EditValueChanged.</summary>
        protected virtual void RaiseEditValueChanged() { EditValueChanged?.Invoke(this, EventArgs.Empty); }
    }

    public partial class ButtonEdit
    {
        /// <summary>A button of the editor was clicked.</summary>
        protected virtual void OnClickButton(DevExpress.XtraEditors.Drawing.EditorButtonObjectInfoArgs buttonInfo) { }
    }

    /// <summary>A date editor: EditValue is a DateTime (or null when AllowNullInput lets it); the date typed
    /// into it is its value.</summary>
    public class DateEdit : ButtonEdit
    {
        // Mono's picker keeps the digits typed into a part until the part is full or an arrow is pressed;
        // this ends that typing (on .NET there is none: the native picker takes each digit).
        private static readonly System.Reflection.MethodInfo endTyping = typeof(DateTimePicker).GetMethod("EndDateEdit", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
        private readonly DateTimePicker picker = new DateTimePicker();
        private bool showing, ending;

        public DateEdit()
        {
            picker.Dock = DockStyle.Fill;
            picker.Format = DateTimePickerFormat.Short;
            picker.ShowCheckBox = false;
            picker.ValueChanged += (s, e) => { if (!showing) EditValue = picker.Checked || !picker.ShowCheckBox ? (object)picker.Value : null; };
            HookInner(picker);
            TextBox.Visible = false;
            Controls.Add(picker);
            picker.BringToFront();
        }

        public override string EditorTypeName { get { return "DateEdit"; } }
        public new RepositoryItemDateEdit Properties { get { return base.Properties as RepositoryItemDateEdit; } }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemDateEdit(); }
        protected DateTimePicker Picker { get { return picker; } }

        public DateTime DateTime
        {
            get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; }
            set { EditValue = value; }
        }

        /// <summary>Digits typed and not yet taken by the picker are taken first.</summary>
        public override object EditValue
        {
            get
            {
                if (endTyping != null && !ending)
                {
                    ending = true;
                    endTyping.Invoke(picker, new object[] { true });
                    ending = false;
                }
                return base.EditValue;
            }
            set { base.EditValue = value; }
        }

        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            RepositoryItemDateEdit p = Properties;
            if (p == null)
                return;
            // One picker format serves both showing and typing. EditMask is taken first, then
            // Mask.EditMask, then DisplayFormat.FormatString. For example, with EditMask empty and
            // Mask.EditMask "dd.MM.yyyy", the picker both shows and edits "dd.MM.yyyy". DevExpress
            // shows DisplayFormat while the editor is not being edited and uses the mask only
            // while typing.
            string format = !string.IsNullOrEmpty(p.EditMask) ? p.EditMask : p.Mask.EditMask;
            if (string.IsNullOrEmpty(format))
                format = p.DisplayFormat.FormatString;
            if (!string.IsNullOrEmpty(format))
            {
                picker.Format = DateTimePickerFormat.Custom;
                picker.CustomFormat = format;
            }
            picker.ShowCheckBox = p.AllowNullInput == DevExpress.Utils.DefaultBoolean.True;
        }

        protected override void ShowValue(object value)
        {
            showing = true;
            // A value that is not a DateTime only clears the picker's check box. Without
            // AllowNullInput there is no check box, so the picker keeps showing its last date,
            // where DevExpress shows the editor empty. A DateTime outside the picker's range is
            // clamped: DateTime.MinValue, which the DateTime property also gives for no value,
            // appears as 1 January 1753, where DevExpress shows its null text.
            if (value is DateTime)
            {
                DateTime d = (DateTime)value;
                if (d < picker.MinDate) d = picker.MinDate;
                if (d > picker.MaxDate) d = picker.MaxDate;
                picker.Value = d;
                picker.Checked = true;
            }
            else
                picker.Checked = false;
            showing = false;
        }
    }

    /// <summary>A time editor: a DateEdit showing the time (up/down instead of a calendar).</summary>
    public class TimeEdit : DateEdit
    {
        public TimeEdit()
        {
            Picker.Format = DateTimePickerFormat.Time;
            Picker.ShowUpDown = true;
            ShowValue(null);
        }

        public override string EditorTypeName { get { return "TimeEdit"; } }
        public new RepositoryItemTimeEdit Properties { get { return base.Properties as RepositoryItemTimeEdit; } }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTimeEdit(); }

        public DateTime Time
        {
            get { return DateTime; }
            set { EditValue = value; }
        }

        /// <summary>No value (and no check box to tell so) shows midnight, so the first change is a time of day from 00:00.</summary>
        protected override void ShowValue(object value)
        {
            // While midnight is shown, EditValue stays null, so reading it still gives null.
            // DevExpress's time editor shows its empty text for a null value instead of a time.
            base.ShowValue(value == null && !Picker.ShowCheckBox ? (object)DateTime.Today : value);
        }
    }

    /// <summary>The common part of the checked list boxes: items with a check state each.</summary>
    public class BaseCheckedListBoxControl : UserControl, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        private readonly CheckedListBox listBox = new CheckedListBox();
        private readonly CheckedListBoxItemCollection items;
        private object dataSource;
        private string displayMember = string.Empty;
        private string valueMember = string.Empty;
        private bool filling;

        public BaseCheckedListBoxControl()
        {
            items = new CheckedListBoxItemCollection(this);
            listBox.Dock = DockStyle.Fill;
            listBox.IntegralHeight = false;
            listBox.ItemCheck += OnInnerItemCheck;
            Controls.Add(listBox);
        }

        public event DevExpress.XtraEditors.Controls.ItemCheckingEventHandler ItemChecking;
        public new event DevExpress.XtraEditors.Controls.ItemCheckEventHandler ItemCheck;

        public CheckedListBoxItemCollection Items { get { return items; } }
        public bool CheckOnClick { get { return listBox.CheckOnClick; } set { listBox.CheckOnClick = value; } }
        public bool HorizontalScrollbar { get { return listBox.HorizontalScrollbar; } set { listBox.HorizontalScrollbar = value; } }
        public int SelectedIndex { get { return listBox.SelectedIndex; } set { listBox.SelectedIndex = value; } }
        public int ItemCount { get { return listBox.Items.Count; } }

        /// <summary>Rows shown by DisplayMember; each row's ValueMember is its item's value.</summary>
        public object DataSource { get { return dataSource; } set { dataSource = value; FillFromDataSource(); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value ?? string.Empty; FillFromDataSource(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value ?? string.Empty; FillFromDataSource(); } }

        public CheckState GetItemCheckState(int index) { return items[index].CheckState; }
        public void SetItemCheckState(int index, CheckState state) { items[index].CheckState = state; }
        public bool GetItemChecked(int index) { return items[index].CheckState == CheckState.Checked; }
        public void SetItemChecked(int index, bool value) { SetItemCheckState(index, value ? CheckState.Checked : CheckState.Unchecked); }
        public object GetItemValue(int index) { return items[index].Value; }
        public string GetItemText(int index) { return items[index].ToString(); }
        public void CheckAll() { for (int i = 0; i < items.Count; i++) SetItemChecked(i, true); }
        public void UnCheckAll() { for (int i = 0; i < items.Count; i++) SetItemChecked(i, false); }

        /// <summary>The values of the checked items.</summary>
        public CheckedItemCollection CheckedItems
        {
            get
            {
                // The checked items' Values are returned, so code that casts each entry to
                // CheckedListBoxItem fails here. In DevExpress, an unbound list's CheckedItems
                // holds the CheckedListBoxItem objects themselves.
                List<object> result = new List<object>();
                foreach (CheckedListBoxItem item in items)
                    if (item.CheckState == CheckState.Checked)
                        result.Add(item.Value);
                return new CheckedItemCollection(result);
            }
        }

        /// <summary>The item at an index, or null past the last one.</summary>
        public object GetItem(int index) { return index >= 0 && index < items.Count ? items[index] : null; }
        public void BeginUpdate() { listBox.BeginUpdate(); }
        public void EndUpdate() { listBox.EndUpdate(); }

        public class CheckedItemCollection : IEnumerable
        {
            private readonly List<object> values;

            public CheckedItemCollection(List<object> values) { this.values = values; }

            public int Count { get { return values.Count; } }
            public object this[int index] { get { return values[index]; } }
            public IEnumerator GetEnumerator() { return values.GetEnumerator(); }
        }

        /// <summary>
        /// The rows are copied once into unbound items, each unchecked. A row added to or changed
        /// in the list later is not shown until DataSource, DisplayMember or ValueMember is set
        /// again. DevExpress follows the changes of a bound list.
        /// </summary>
        private void FillFromDataSource()
        {
            if (dataSource == null)
                return;
            IEnumerable rows = dataSource is IListSource ? ((IListSource)dataSource).GetList() : dataSource as IEnumerable;
            items.Clear();
            if (rows == null)
                return;
            foreach (object row in rows)
            {
                object value = string.IsNullOrEmpty(valueMember) ? row : MemberValue(row, valueMember);
                object text = string.IsNullOrEmpty(displayMember) ? row : MemberValue(row, displayMember);
                items.Add(new CheckedListBoxItem(value, Convert.ToString(text)));
            }
        }

        private static object MemberValue(object row, string member)
        {
            PropertyDescriptor pd = TypeDescriptor.GetProperties(row).Find(member, true);
            return pd == null ? null : pd.GetValue(row);
        }

        internal void Rebuild()
        {
            filling = true;
            listBox.Items.Clear();
            foreach (CheckedListBoxItem item in items)
                listBox.Items.Add(item, item.CheckState);
            filling = false;
        }

        internal void ShowState(CheckedListBoxItem item)
        {
            int index = items.IndexOf(item);
            if (index < 0 || index >= listBox.Items.Count)
                return;
            filling = true;
            listBox.SetItemCheckState(index, item.CheckState);
            filling = false;
        }

        private void OnInnerItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            if (filling)
                return;
            CheckedListBoxItem item = items[e.Index];
            ItemCheckingEventArgs checking = new ItemCheckingEventArgs(e.Index, e.NewValue, e.CurrentValue);
            ItemChecking?.Invoke(this, checking);
            if (checking.Cancel)
            {
                e.NewValue = e.CurrentValue;
                return;
            }
            item.SetState(e.NewValue);
            ItemCheck?.Invoke(this, new DevExpress.XtraEditors.Controls.ItemCheckEventArgs(e.Index, e.NewValue));
        }
    }

    public class CheckedListBoxControl : BaseCheckedListBoxControl
    {
    }

    /// <summary>A track bar editor: EditValue is the thumb's position.</summary>
    public partial class TrackBarControl : BaseEdit
    {
        private readonly TrackBar trackBar = new TrackBar();
        private bool showing;

        public TrackBarControl()
        {
            trackBar.Dock = DockStyle.Fill;
            trackBar.ValueChanged += (s, e) => { if (!showing) { EditValue = trackBar.Value; ValueChanged?.Invoke(this, EventArgs.Empty); } };
            trackBar.MouseDown += (s, e) => OnMouseDown(e);
            trackBar.MouseUp += (s, e) => OnMouseUp(e);
            HookInner(trackBar);
            Controls.Add(trackBar);
            base.EditValue = 0;
        }

        public override string EditorTypeName { get { return "TrackBarControl"; } }
        public new RepositoryItemTrackBar Properties { get { return base.Properties as RepositoryItemTrackBar; } }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTrackBar(); }

        public event EventHandler ValueChanged;

        public int Value { get { return trackBar.Value; } set { EditValue = value; } }

        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            RepositoryItemTrackBar p = Properties;
            if (p == null)
                return;
            showing = true;
            trackBar.Minimum = p.Minimum;
            trackBar.Maximum = Math.Max(p.Minimum, p.Maximum);
            trackBar.TickStyle = p.TickStyle;
            showing = false;
        }

        protected override void ShowValue(object value)
        {
            showing = true;
            int v = value == null ? trackBar.Minimum : Convert.ToInt32(value);
            trackBar.Value = Math.Max(trackBar.Minimum, Math.Min(trackBar.Maximum, v));
            showing = false;
        }
    }

    public class ZoomTrackBarControl : TrackBarControl
    {
        public override string EditorTypeName { get { return "ZoomTrackBarControl"; } }
        public new RepositoryItemZoomTrackBar Properties { get { return base.Properties as RepositoryItemZoomTrackBar; } }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemZoomTrackBar(); }
    }

    /// <summary>A splitter between two docked controls.</summary>
    public class SplitterControl : Splitter
    {
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);

    /// <summary>Lets a handler turn a value into another one as it enters or leaves an editor.</summary>
    public class ConvertEditValueEventArgs : EventArgs
    {
        public ConvertEditValueEventArgs(object value) { Value = value; }

        public object Value { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);
    public delegate void ItemCheckingEventHandler(object sender, ItemCheckingEventArgs e);

    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state) { Index = index; State = state; }

        public int Index { get; private set; }
        public CheckState State { get; private set; }
    }

    public class ItemCheckingEventArgs : CancelEventArgs
    {
        public ItemCheckingEventArgs(int index, CheckState newValue, CheckState oldValue) { Index = index; NewValue = newValue; OldValue = oldValue; }

        public int Index { get; private set; }
        public CheckState NewValue { get; set; }
        public CheckState OldValue { get; private set; }
    }

    /// <summary>An item of a checked list box: a value, its text and its check state.</summary>
    public class CheckedListBoxItem
    {
        private CheckState checkState;

        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) : this(value, null) { }
        public CheckedListBoxItem(object value, string description) { Value = value; Description = description; }
        public CheckedListBoxItem(object value, bool isChecked) : this(value, null) { checkState = isChecked ? CheckState.Checked : CheckState.Unchecked; }
        public CheckedListBoxItem(object value, CheckState state) : this(value, null) { checkState = state; }
        public CheckedListBoxItem(object value, string description, CheckState state) : this(value, description) { checkState = state; }

        internal BaseCheckedListBoxControl Owner { get; set; }
        public object Value { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Enabled is only kept here: the WinForms list draws a disabled item like any other and
        /// lets the user check it. DevExpress greys such an item out and does not let it be
        /// checked.
        /// </summary>
        public bool Enabled { get; set; } = true;

        public CheckState CheckState
        {
            get { return checkState; }
            set { checkState = value; if (Owner != null) Owner.ShowState(this); }
        }

        internal void SetState(CheckState state) { checkState = state; }

        public override string ToString() { return Description ?? Convert.ToString(Value); }
    }

    public class CheckedListBoxItemCollection : IEnumerable
    {
        private readonly List<CheckedListBoxItem> items = new List<CheckedListBoxItem>();
        private readonly BaseCheckedListBoxControl owner;

        public CheckedListBoxItemCollection(BaseCheckedListBoxControl owner) { this.owner = owner; }

        public int Count { get { return items.Count; } }
        public CheckedListBoxItem this[int index] { get { return items[index]; } }

        public int Add(object value)
        {
            CheckedListBoxItem item = value as CheckedListBoxItem ?? new CheckedListBoxItem(value);
            item.Owner = owner;
            items.Add(item);
            owner.Rebuild();
            return items.Count - 1;
        }

        public int Add(object value, bool isChecked) { return Add(new CheckedListBoxItem(value, isChecked)); }
        public int Add(object value, string description) { return Add(new CheckedListBoxItem(value, description)); }
        public int Add(object value, CheckState state, bool enabled) { CheckedListBoxItem item = new CheckedListBoxItem(value, null, state); item.Enabled = enabled; return Add(item); }
        public int Add(object value, string description, CheckState state, bool enabled) { CheckedListBoxItem item = new CheckedListBoxItem(value, description, state); item.Enabled = enabled; return Add(item); }
        public void AddRange(CheckedListBoxItem[] range) { foreach (CheckedListBoxItem i in range) { i.Owner = owner; items.Add(i); } owner.Rebuild(); }
        public void Remove(CheckedListBoxItem item) { items.Remove(item); owner.Rebuild(); }
        public void RemoveAt(int index) { items.RemoveAt(index); owner.Rebuild(); }
        public void Clear() { items.Clear(); owner.Rebuild(); }
        public int IndexOf(CheckedListBoxItem item) { return items.IndexOf(item); }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);

    public enum PopupCloseMode
    {
        Normal,
        Cancel,
        Immediate,
        ButtonClick,
        CloseUpKey
    }

    public class ClosedEventArgs : EventArgs
    {
        public ClosedEventArgs(PopupCloseMode closeMode) { CloseMode = closeMode; }

        public PopupCloseMode CloseMode { get; private set; }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ValidationMode
    {
        Manual,
        Auto
    }

    public partial class DXValidationProvider
    {
        private ValidationMode validationMode;
        private readonly List<Control> validatedOnLeave = new List<Control>();

        /// <summary>Auto: each control with a rule is validated as it loses the focus.</summary>
        public ValidationMode ValidationMode
        {
            get { return validationMode; }
            set
            {
                validationMode = value;
                foreach (Control c in validatedOnLeave)
                    c.Validating -= OnControlValidating;
                validatedOnLeave.Clear();
                if (value != ValidationMode.Auto)
                    return;
                foreach (Control c in rules.Keys)
                {
                    c.Validating += OnControlValidating;
                    validatedOnLeave.Add(c);
                }
            }
        }

        private void OnControlValidating(object sender, CancelEventArgs e) { Validate((Control)sender); }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public enum EditValueChangedFiringMode
    {
        Default,
        Buffered
    }

    /// <summary>Settings of a date editor: formats, mask and the time parts of its popup.</summary>
    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        private string editMask = string.Empty;

        public override string EditorTypeName { get { return "DateEdit"; } }

        /// <summary>
        /// ButtonPressed is ButtonClick under another name, so its handlers run when the click
        /// ends. DevExpress raises ButtonPressed as the button goes down, before ButtonClick.
        /// </summary>
        public event ButtonPressedEventHandler ButtonPressed
        {
            add { ButtonClick += value; }
            remove { ButtonClick -= value; }
        }

        public string EditMask { get { return editMask; } set { editMask = value ?? string.Empty; OnPropertiesChanged(); } }
        /// <summary>
        /// The mode is only kept in this stub: Buffered does not delay EditValueChanged, as it does
        /// in DevExpress.
        /// </summary>
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
        public bool AutoHeight { get; set; } = true;
        public RepositoryItemTimeEdit CalendarTimeProperties { get { return VistaTimeProperties; } }
        public RepositoryItemTimeEdit VistaTimeProperties { get { return vistaTimeProperties ?? (vistaTimeProperties = new RepositoryItemTimeEdit()); } }
        private RepositoryItemTimeEdit vistaTimeProperties;
    }

    public class RepositoryItemTimeEdit : RepositoryItemDateEdit
    {
        public override string EditorTypeName { get { return "TimeEdit"; } }

        /// <summary>No drop-down button: the time is spun by the editor's own up/down buttons.</summary>
        public override void CreateDefaultButton() { }
    }

    public partial class RepositoryItemTrackBar : RepositoryItem
    {
        private int minimum;
        private int maximum = 10;
        private TickStyle tickStyle = TickStyle.BottomRight;

        public override string EditorTypeName { get { return "TrackBarControl"; } }
        public int Minimum { get { return minimum; } set { minimum = value; OnPropertiesChanged(); } }
        public int Maximum { get { return maximum; } set { maximum = value; OnPropertiesChanged(); } }
        public TickStyle TickStyle { get { return tickStyle; } set { tickStyle = value; OnPropertiesChanged(); } }
        public bool AllowFocused { get; set; } = true;
    }

    public enum ScrollThumbStyle
    {
        Rectangle,
        ArrowDownRight
    }

    public class RepositoryItemZoomTrackBar : RepositoryItemTrackBar
    {
        public override string EditorTypeName { get { return "ZoomTrackBarControl"; } }
        /// <summary>
        /// ScrollThumbStyle and ShowValueToolTip are only kept here: the WinForms track bar draws
        /// its own thumb and shows no value tip.
        /// </summary>
        public ScrollThumbStyle ScrollThumbStyle { get; set; }
        public bool ShowValueToolTip { get; set; }
    }

    /// <summary>Settings of a rich text cell editor (the text is kept in its DocumentFormat).</summary>
    public class RepositoryItemRichTextEdit : RepositoryItem
    {
        public override string EditorTypeName { get { return "RichTextEdit"; } }
        public DevExpress.XtraRichEdit.DocumentFormat DocumentFormat { get; set; }
        public bool ShowCaretInReadOnly { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>The look-up editor's hooks: a value change is told through RaiseEditValueChanged, a change
    /// of the rows' list through OnListChanged, the first showing through OnLoaded.</summary>
    public partial class LookUpEdit
    {
        /// <summary>The index of the picked row in the list (-1: none).</summary>
        public int ItemIndex
        {
            get { return comboBox.SelectedIndex; }
            set { comboBox.SelectedIndex = value; }
        }

        protected override void OnEditValueChanged() { RaiseEditValueChanged(); }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            OnLoaded();
        }

        protected virtual void OnLoaded() { Properties.RaiseLoaded(); }

        protected virtual void OnListChanged(ListChangedEventArgs e) { }

        internal void RaiseListChanged(ListChangedEventArgs e) { OnListChanged(e); }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemLookUpEdit
    {
        private IBindingList boundList;
        private DevExpress.XtraEditors.ListControls.LookUpListDataAdapter dataAdapter;

        /// <summary>Filters the rows by what is typed; made by CreateDataAdapter.</summary>
        public DevExpress.XtraEditors.ListControls.LookUpListDataAdapter DataAdapter
        {
            get { return dataAdapter ?? (dataAdapter = CreateDataAdapter()); }
        }

        protected virtual DevExpress.XtraEditors.ListControls.LookUpListDataAdapter CreateDataAdapter()
        {
            return new DevExpress.XtraEditors.ListControls.LookUpListDataAdapter(this);
        }

        /// <summary>The rows changed: a new data source, or a change inside a bound list.</summary>
        protected virtual void OnListChanged(object sender, ListChangedEventArgs e)
        {
            LookUpEdit edit = OwnerEdit as LookUpEdit;
            if (edit != null)
                edit.RaiseListChanged(e);
        }

        protected virtual void OnLoaded() { }

        internal void RaiseLoaded() { OnLoaded(); }

        private void ListSourceChanged()
        {
            if (boundList != null)
                boundList.ListChanged -= OnBoundListChanged;
            object rows = DataSource is IListSource ? ((IListSource)DataSource).GetList() : DataSource;
            boundList = rows as IBindingList;
            if (boundList != null)
                boundList.ListChanged += OnBoundListChanged;
            OnListChanged(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        private void OnBoundListChanged(object sender, ListChangedEventArgs e) { OnListChanged(sender, e); }
    }
}

namespace DevExpress.XtraEditors.ListControls
{
    using DevExpress.Data.Filtering;

    /// <summary>Picks the rows of a look-up whose display member fits what is typed (FilterPrefix).</summary>
    public class LookUpListDataAdapter
    {
        public LookUpListDataAdapter(RepositoryItemLookUpEdit item) { Item = item; }

        public RepositoryItemLookUpEdit Item { get; private set; }
        public string FilterPrefix { get; set; }
        public string FilterField { get { return Item.DisplayMember; } }

        protected virtual CriteriaOperator CreateFilterCriteria()
        {
            if (string.IsNullOrEmpty(FilterPrefix))
                return null;
            return new FunctionOperator(FunctionOperatorType.StartsWith, new OperandProperty(FilterField), new OperandValue(FilterPrefix));
        }

        /// <summary>The rows of the item's data source that fit the filter.</summary>
        public List<object> GetFilteredRows()
        {
            CriteriaOperator criteria = CreateFilterCriteria();
            object source = Item.DataSource is IListSource ? ((IListSource)Item.DataSource).GetList() : Item.DataSource;
            List<object> result = new List<object>();
            if (source is IEnumerable)
                foreach (object row in (IEnumerable)source)
                    if (ReferenceEquals(criteria, null) || criteria.Fit(row))
                        result.Add(row);
            return result;
        }
    }
}

namespace DevExpress.Data.Filtering
{
    /// <summary>A filter condition on a row. An empty criteria string is no condition (null); no
    /// criteria language is parsed.</summary>
    public abstract class CriteriaOperator
    {
        public abstract bool Fit(object row);

        public static implicit operator CriteriaOperator(string criteria)
        {
            if (string.IsNullOrEmpty(criteria))
                return null;
            throw new NotSupportedException("The DevExpress stand-in parses no criteria text: " + criteria);
        }
    }

    public enum FunctionOperatorType
    {
        StartsWith,
        EndsWith,
        Contains
    }

    public class OperandProperty : CriteriaOperator
    {
        public OperandProperty(string propertyName) { PropertyName = propertyName; }

        public string PropertyName { get; private set; }

        public object GetValue(object row)
        {
            if (row == null || string.IsNullOrEmpty(PropertyName))
                return row;
            PropertyDescriptor pd = TypeDescriptor.GetProperties(row).Find(PropertyName, true);
            return pd == null ? null : pd.GetValue(row);
        }

        public override bool Fit(object row) { return GetValue(row) != null; }
    }

    public class OperandValue : CriteriaOperator
    {
        public OperandValue(object value) { Value = value; }

        public object Value { get; private set; }

        public override bool Fit(object row) { return Value != null; }
    }

    /// <summary>A text function of a row's property and a value: starts with, ends with, contains (case ignored).</summary>
    public class FunctionOperator : CriteriaOperator
    {
        public FunctionOperator(FunctionOperatorType operatorType, OperandProperty property, OperandValue value)
        {
            OperatorType = operatorType;
            Property = property;
            Operand = value;
        }

        public FunctionOperatorType OperatorType { get; private set; }
        public OperandProperty Property { get; private set; }
        public OperandValue Operand { get; private set; }

        public override bool Fit(object row)
        {
            string text = Convert.ToString(Property.GetValue(row)) ?? string.Empty;
            string value = Convert.ToString(Operand.Value) ?? string.Empty;
            switch (OperatorType)
            {
                case FunctionOperatorType.StartsWith: return text.StartsWith(value, StringComparison.CurrentCultureIgnoreCase);
                case FunctionOperatorType.EndsWith: return text.EndsWith(value, StringComparison.CurrentCultureIgnoreCase);
                default: return text.IndexOf(value, StringComparison.CurrentCultureIgnoreCase) >= 0;
            }
        }
    }
}

namespace DevExpress.XtraEditors.Drawing
{
    /// <summary>A button of an editor as it is drawn and clicked.</summary>
    public class EditorButtonObjectInfoArgs
    {
        public EditorButtonObjectInfoArgs(EditorButton button) { Button = button; }

        public EditorButton Button { get; private set; }
        public Rectangle Bounds { get; set; }
    }
}
