// Stand-in for DevExpress.XtraEditors.Repository (the editors' settings objects of the DevExpress WinForms
// suite), which no registry serves. A repository item holds an editor's settings and lists; a change tells
// its owner editor to rebuild its inner control, and the editor raises the item's events.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItem : Component, ISupportInitialize
    {
        private BaseEdit ownerEdit;
        private int updateCount;

        public virtual string EditorTypeName { get { return "BaseEdit"; } }
        public BaseEdit OwnerEdit { get { return ownerEdit; } }

        public event ChangingEventHandler EditValueChanging;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event EventHandler Leave;

        protected internal void SetOwnerEdit(BaseEdit edit) { ownerEdit = edit; }

        /// <summary>
        /// Assign copies nothing in this stub. In DevExpress it copies the other repository item's
        /// settings into this one.
        /// </summary>
        public virtual void Assign(RepositoryItem item) { }

        public void BeginUpdate() { updateCount++; }

        public void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0)
                OnPropertiesChanged();
        }

        void ISupportInitialize.BeginInit() { BeginUpdate(); }
        void ISupportInitialize.EndInit() { EndUpdate(); }

        /// <summary>Tells the owner editor, unless an update is running.</summary>
        protected internal void OnPropertiesChanged()
        {
            if (updateCount == 0 && ownerEdit != null)
                ownerEdit.OnPropertiesChanged();
        }

        protected internal virtual void RaiseEditValueChanging(ChangingEventArgs e) { EditValueChanging?.Invoke(ownerEdit, e); }
        internal void RaiseKeyDown(object sender, KeyEventArgs e) { KeyDown?.Invoke(sender, e); }
        internal void RaiseKeyUp(object sender, KeyEventArgs e) { KeyUp?.Invoke(sender, e); }
        internal void RaiseKeyPress(object sender, KeyPressEventArgs e) { KeyPress?.Invoke(sender, e); }
        internal void RaiseLeave(object sender, EventArgs e) { Leave?.Invoke(sender, e); }
    }

    public partial class RepositoryItemTextEdit : RepositoryItem
    {
        public override string EditorTypeName { get { return "TextEdit"; } }
    }

    public partial class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public override string EditorTypeName { get { return "MemoEdit"; } }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private readonly EditorButtonCollection buttons;

        public RepositoryItemButtonEdit()
        {
            buttons = new EditorButtonCollection(this);
            CreateDefaultButton();
        }

        public override string EditorTypeName { get { return "ButtonEdit"; } }
        public EditorButtonCollection Buttons { get { return buttons; } }

        public event ButtonPressedEventHandler ButtonClick;

        public virtual void CreateDefaultButton()
        {
            // The default button here is a combo arrow for every button editor. A DevExpress
            // ButtonEdit's default button is an ellipsis button, and the arrow belongs to the
            // combo box editors.
            buttons.Add(new EditorButton(ButtonPredefines.Combo));
        }

        protected internal virtual void RaiseButtonClick(ButtonPressedEventArgs e)
        {
            ButtonClick?.Invoke(OwnerEdit, e);
            ButtonEdit edit = OwnerEdit as ButtonEdit;
            if (edit != null)
                edit.RaiseButtonClick(e);
        }
    }

    public partial class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        private readonly ComboBoxItemCollection items;

        public RepositoryItemComboBox()
        {
            items = new ComboBoxItemCollection(this);
        }

        public override string EditorTypeName { get { return "ComboBoxEdit"; } }
        public ComboBoxItemCollection Items { get { return items; } }
    }

    public partial class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        private readonly ImageComboBoxItemCollection items;
        private object smallImages;

        public RepositoryItemImageComboBox()
        {
            items = new ImageComboBoxItemCollection(this);
        }

        public override string EditorTypeName { get { return "ImageComboBoxEdit"; } }
        public new ImageComboBoxItemCollection Items { get { return items; } }

        /// <summary>The images that the items' ImageIndex points into (an ImageCollection or ImageList).</summary>
        public object SmallImages
        {
            get { return smallImages; }
            set { smallImages = value; OnPropertiesChanged(); }
        }
    }

    /// <summary>Settings of a lookup: the rows (DataSource), the shown member and the value member.</summary>
    public partial class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        private object dataSource;
        private string displayMember = string.Empty;
        private string valueMember = string.Empty;
        private int dropDownRows = 7;
        private readonly LookUpColumnInfoCollection columns = new LookUpColumnInfoCollection();

        public RepositoryItemLookUpEdit()
        {
            DataSourceChanged += OnDataSourceChanged;
        }

        public override string EditorTypeName { get { return "LookUpEdit"; } }

        public event EventHandler DataSourceChanged;

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (dataSource == value)
                    return;
                dataSource = value;
                DataSourceChanged?.Invoke(this, EventArgs.Empty);
                OnPropertiesChanged();
            }
        }

        public virtual string DisplayMember
        {
            get { return displayMember; }
            set { displayMember = value; OnPropertiesChanged(); }
        }

        public virtual string ValueMember
        {
            get { return valueMember; }
            set { valueMember = value; OnPropertiesChanged(); }
        }

        public int DropDownRows
        {
            get { return dropDownRows; }
            set { dropDownRows = value; OnPropertiesChanged(); }
        }

        public LookUpColumnInfoCollection Columns { get { return columns; } }
        public bool ShowHeader { get; set; }
        public bool ShowFooter { get; set; }
        public HighlightStyle HighlightedItemStyle { get; set; }

        protected virtual void OnDataSourceChanged(object sender, EventArgs e) { ListSourceChanged(); }
    }

    public partial class RepositoryItemRadioGroup : RepositoryItem
    {
        private readonly RadioGroupItemCollection items;

        public RepositoryItemRadioGroup()
        {
            items = new RadioGroupItemCollection(this);
        }

        public override string EditorTypeName { get { return "RadioGroup"; } }
        public RadioGroupItemCollection Items { get { return items; } }
    }

    public class RepositoryItemColorEdit : RepositoryItemButtonEdit
    {
        public override string EditorTypeName { get { return "ColorEdit"; } }
        public new ColorEdit OwnerEdit { get { return base.OwnerEdit as ColorEdit; } }

        public string GetDisplayText(Color color) { return GetColorDisplayText(color); }

        /// <summary>A named colour shows its name, another its R, G, B.</summary>
        protected virtual string GetColorDisplayText(Color editValue)
        {
            if (editValue.IsNamedColor)
                return editValue.Name;
            return editValue.A == 255
                ? string.Format("{0}, {1}, {2}", editValue.R, editValue.G, editValue.B)
                : string.Format("{0}, {1}, {2}, {3}", editValue.A, editValue.R, editValue.G, editValue.B);
        }
    }
}
