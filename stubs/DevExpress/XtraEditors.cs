// Stand-in for DevExpress.XtraEditors (the editors of the DevExpress WinForms suite), which no registry
// serves. Each editor is a System.Windows.Forms control holding a plain inner control (TextBox, ComboBox,
// CheckBox, radio buttons); its settings live in a repository item (Properties) made from the editor
// registry by EditorTypeName, and the repository item's events are raised by the editor.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Imitates the DevExpress editors with standard WinForms controls: edits in the inner control
    /// are written into EditValue, and the EditValue setter shows the value back in that control.
    /// Changing and changed events, and key and leave events, are raised by the editor and then
    /// through its repository item. A cancelled change shows the old value again.
    /// </summary>
    public enum ImageLocation
    {
        Default,
        MiddleCenter,
        MiddleLeft,
        MiddleRight,
        TopCenter
    }

    public partial class XtraForm : Form
    {
    }

    public partial class SimpleButton : BaseButton
    {
    }

    public partial class GroupControl : GroupBox
    {
        private Image captionImage;

        /// <summary>Drawn left of the caption.</summary>
        public Image CaptionImage
        {
            get { return captionImage; }
            set { captionImage = value; Invalidate(); }
        }

        public bool UseDisabledStatePainter { get; set; }

        /// <summary>Draws the frame, then the caption image and text over its top line.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Size textSize = TextRenderer.MeasureText(Text, Font);
            int captionHeight = Math.Max(textSize.Height, captionImage != null ? captionImage.Height : 0);
            int left = 8;
            using (Pen pen = new Pen(SystemColors.ControlDark))
                e.Graphics.DrawRectangle(pen, 0, captionHeight / 2, Width - 1, Height - captionHeight / 2 - 1);
            int captionWidth = (captionImage != null ? captionImage.Width + 2 : 0) + textSize.Width;
            using (Brush back = new SolidBrush(BackColor))
                e.Graphics.FillRectangle(back, left - 2, 0, captionWidth + 4, captionHeight);
            if (captionImage != null)
            {
                e.Graphics.DrawImage(captionImage, left, (captionHeight - captionImage.Height) / 2);
                left += captionImage.Width + 2;
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, new Point(left, (captionHeight - textSize.Height) / 2), Enabled ? ForeColor : SystemColors.GrayText);
        }
    }

    public static partial class XtraMessageBox
    {
        /// <summary>
        /// Shows the standard Windows message box, unlike DevExpress, whose XtraMessageBox shows a
        /// skinned dialog of its own.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
        }
    }

    /// <summary>Base of the editors: a control with a value (EditValue) and settings (Properties).</summary>
    public partial class BaseEdit : Control
    {
        private RepositoryItem properties;
        private object editValue;

        public BaseEdit()
        {
            Size = new Size(100, 20);
        }

        public virtual string EditorTypeName { get { return "BaseEdit"; } }

        /// <summary>The value as stored, before a derived editor's EditValue turns it into another.</summary>
        protected object StoredValue { get { return editValue; } }

        public RepositoryItem Properties
        {
            get
            {
                if (properties == null)
                {
                    EditorClassInfo info = EditorRegistrationInfo.Default.Editors[EditorTypeName];
                    properties = info != null ? (RepositoryItem)Activator.CreateInstance(info.PropertiesType) : CreateRepositoryItem();
                    properties.SetOwnerEdit(this);
                }
                return properties;
            }
        }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        public virtual object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value))
                    return;
                ChangingEventArgs args = new ChangingEventArgs(editValue, value);
                OnEditValueChanging(args);
                if (args.Cancel)
                {
                    ShowValue(editValue);
                    return;
                }
                editValue = args.NewValue;
                ShowValue(editValue);
                OnEditValueChanged();
            }
        }

        protected virtual RepositoryItem CreateRepositoryItem() { return new RepositoryItem(); }

        /// <summary>Shows and raises the events of a repository item held elsewhere (a bar's editor).</summary>
        internal void UseProperties(RepositoryItem item)
        {
            properties = item;
            item.SetOwnerEdit(this);
            OnPropertiesChanged();
        }

        /// <summary>Shows the value in the inner control.</summary>
        protected virtual void ShowValue(object value) { }

        /// <summary>The settings changed: the inner control is built anew from them.</summary>
        protected internal virtual void OnPropertiesChanged() { }

        protected virtual void OnEditValueChanging(ChangingEventArgs args)
        {
            EditValueChanging?.Invoke(this, args);
            Properties.RaiseEditValueChanging(args);
        }

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseEditValueChanged(this);
        }

        /// <summary>Passes the inner control's keys and focus on, as the editor's own.</summary>
        protected void HookInner(Control inner)
        {
            inner.KeyDown += (s, e) => OnKeyDown(e);
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.KeyPress += (s, e) => OnKeyPress(e);
            inner.Leave += (s, e) => OnLeave(e);
        }

        protected override void OnKeyDown(KeyEventArgs e) { base.OnKeyDown(e); Properties.RaiseKeyDown(this, e); }
        protected override void OnKeyUp(KeyEventArgs e) { base.OnKeyUp(e); Properties.RaiseKeyUp(this, e); }
        protected override void OnKeyPress(KeyPressEventArgs e) { base.OnKeyPress(e); Properties.RaiseKeyPress(this, e); }
        protected override void OnLeave(EventArgs e) { base.OnLeave(e); Properties.RaiseLeave(this, e); }
    }

    public partial class TextEdit : BaseEdit
    {
        private readonly TextBox textBox = new TextBox();
        private bool showing;

        public TextEdit()
        {
            textBox.Dock = DockStyle.Fill;
            textBox.TextChanged += (s, e) => { if (!showing) EditValue = textBox.Text; };
            HookInner(textBox);
            Controls.Add(textBox);
        }

        public override string EditorTypeName { get { return "TextEdit"; } }
        protected TextBox TextBox { get { return textBox; } }

        public override string Text
        {
            get { return textBox.Text; }
            set { EditValue = value; }
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTextEdit(); }

        protected override void ShowValue(object value)
        {
            showing = true;
            textBox.Text = GetDisplayText(value);
            showing = false;
        }

        protected virtual string GetDisplayText(object value) { return value == null ? string.Empty : value.ToString(); }

        /// <summary>The text follows the value: TextChanged too (what a binding of Text listens to).</summary>
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            OnTextChanged(EventArgs.Empty);
        }
    }

    public partial class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            TextBox.Multiline = true;
            TextBox.ScrollBars = ScrollBars.Vertical;
            TextBox.AcceptsReturn = true;
        }

        public override string EditorTypeName { get { return "MemoEdit"; } }
        public new RepositoryItemMemoEdit Properties { get { return base.Properties as RepositoryItemMemoEdit; } }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemMemoEdit(); }
    }

    /// <summary>A text editor with buttons on its right; a click raises the repository item's ButtonClick.</summary>
    public partial class ButtonEdit : TextEdit
    {
        private readonly FlowLayoutPanel buttonsPanel = new FlowLayoutPanel();

        public ButtonEdit()
        {
            buttonsPanel.Dock = DockStyle.Right;
            buttonsPanel.AutoSize = true;
            buttonsPanel.WrapContents = false;
            buttonsPanel.Margin = Padding.Empty;
            Controls.Add(buttonsPanel);
            OnPropertiesChanged();
        }

        public override string EditorTypeName { get { return "ButtonEdit"; } }
        public new RepositoryItemButtonEdit Properties { get { return base.Properties as RepositoryItemButtonEdit; } }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemButtonEdit(); }

        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            buttonsPanel.Controls.Clear();
            foreach (EditorButton editorButton in Properties.Buttons)
            {
                EditorButton current = editorButton;
                Button button = new Button { Size = new Size(20, 18), Margin = Padding.Empty, Image = current.Image, Enabled = current.Enabled };
                button.Text = current.Image == null ? (current.Kind == ButtonPredefines.Combo ? "v" : "...") : string.Empty;
                button.Click += (s, e) => Properties.RaiseButtonClick(new ButtonPressedEventArgs(current));
                buttonsPanel.Controls.Add(button);
            }
        }

        protected virtual void OnButtonClick(ButtonPressedEventArgs e) { OnClickButton(new DevExpress.XtraEditors.Drawing.EditorButtonObjectInfoArgs(e.Button)); }

        internal void RaiseButtonClick(ButtonPressedEventArgs e) { OnButtonClick(e); }
    }

    /// <summary>Lists the items of Properties.Items and picks one; EditValue is the picked item.</summary>
    public partial class ComboBoxEdit : BaseEdit
    {
        private readonly ComboBox comboBox = new ComboBox();
        private bool showing;

        public ComboBoxEdit()
        {
            comboBox.Dock = DockStyle.Fill;
            comboBox.SelectedIndexChanged += (s, e) => { if (!showing && comboBox.SelectedIndex >= 0) EditValue = comboBox.SelectedItem; };
            comboBox.TextChanged += (s, e) => { if (!showing && comboBox.SelectedIndex < 0) EditValue = comboBox.Text; };
            HookInner(comboBox);
            Controls.Add(comboBox);
        }

        public override string EditorTypeName { get { return "ComboBoxEdit"; } }
        public new RepositoryItemComboBox Properties { get { return base.Properties as RepositoryItemComboBox; } }
        protected ComboBox ComboBox { get { return comboBox; } }

        public override string Text
        {
            get { return comboBox.Text; }
            set { EditValue = value; }
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemComboBox(); }

        protected internal override void OnPropertiesChanged()
        {
            showing = true;
            comboBox.BeginUpdate();
            comboBox.Items.Clear();
            foreach (object item in GetListItems())
                comboBox.Items.Add(item);
            comboBox.EndUpdate();
            showing = false;
            ShowValue(StoredValue);
        }

        protected virtual IEnumerable GetListItems() { return Properties.Items; }

        protected override void ShowValue(object value)
        {
            showing = true;
            int index = value == null ? -1 : comboBox.Items.IndexOf(value);
            comboBox.SelectedIndex = index;
            if (index < 0)
                comboBox.Text = value == null ? string.Empty : value.ToString();
            showing = false;
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            OnTextChanged(EventArgs.Empty);
        }
    }

    /// <summary>Items are ImageComboBoxItem; EditValue is the picked item's Value.</summary>
    public class ImageComboBoxEdit : ComboBoxEdit
    {
        /// <summary>
        /// Items appear as plain list text with no item image, unlike the DevExpress
        /// ImageComboBoxEdit, which draws each item's image from the assigned image list.
        /// </summary>
        public ImageComboBoxEdit()
        {
            ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public override string EditorTypeName { get { return "ImageComboBoxEdit"; } }
        public new RepositoryItemImageComboBox Properties { get { return base.Properties as RepositoryItemImageComboBox; } }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemImageComboBox(); }
        protected override IEnumerable GetListItems() { return Properties.Items; }

        public override object EditValue
        {
            get { return base.EditValue; }
            set { base.EditValue = value is ImageComboBoxItem ? ((ImageComboBoxItem)value).Value : value; }
        }

        protected override void ShowValue(object value)
        {
            int index = -1;
            for (int i = 0; i < ComboBox.Items.Count; i++)
                if (Equals(((ImageComboBoxItem)ComboBox.Items[i]).Value, value))
                    index = i;
            if (ComboBox.SelectedIndex != index)
                ComboBox.SelectedIndex = index;
        }
    }

    /// <summary>Lists the rows of Properties.DataSource by DisplayMember; EditValue is the picked row's ValueMember.
    /// The list has a binding context of its own: it shows the rows wherever the editor is made (also on a
    /// ribbon's tool strip without a parent).</summary>
    public partial class LookUpEdit : BaseEdit
    {
        /// <summary>
        /// A plain drop-down list of display texts, unlike the DevExpress LookUpEdit, whose popup
        /// shows the data source rows in columns.
        /// </summary>
        private readonly ComboBox comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, BindingContext = new BindingContext() };
        private bool showing;

        public LookUpEdit()
        {
            comboBox.Dock = DockStyle.Fill;
            comboBox.SelectedIndexChanged += (s, e) => { if (!showing) EditValue = comboBox.SelectedIndex < 0 ? null : comboBox.SelectedValue; };
            HookInner(comboBox);
            Controls.Add(comboBox);
        }

        public override string EditorTypeName { get { return "LookUpEdit"; } }
        public new RepositoryItemLookUpEdit Properties { get { return base.Properties as RepositoryItemLookUpEdit; } }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemLookUpEdit(); }

        protected internal override void OnPropertiesChanged()
        {
            showing = true;
            comboBox.DataSource = null;
            comboBox.MaxDropDownItems = Math.Max(1, Properties.DropDownRows);
            if (Properties.DataSource != null)
            {
                comboBox.DisplayMember = Properties.DisplayMember ?? string.Empty;
                comboBox.ValueMember = Properties.ValueMember ?? string.Empty;
                comboBox.DataSource = Properties.DataSource;
            }
            showing = false;
            ShowValue(StoredValue);
        }

        protected override void ShowValue(object value)
        {
            if (comboBox.DataSource == null)
                return;
            showing = true;
            comboBox.SelectedIndex = IndexOfValue(value);
            showing = false;
        }

        /// <summary>The row whose value (its ValueMember's, else the row) is the given one, numbers of any
        /// type compared by their value (-1: none).</summary>
        private int IndexOfValue(object value)
        {
            for (int i = 0; value != null && i < comboBox.Items.Count; i++)
            {
                object row = comboBox.Items[i];
                object rowValue = string.IsNullOrEmpty(comboBox.ValueMember) ? row : TypeDescriptor.GetProperties(row).Find(comboBox.ValueMember, true)?.GetValue(row);
                if (Equals(rowValue, value) || (IsNumber(rowValue) && IsNumber(value) && Convert.ToDecimal(rowValue) == Convert.ToDecimal(value)))
                    return i;
            }
            return -1;
        }

        private static bool IsNumber(object value)
        {
            TypeCode code = Convert.GetTypeCode(value);
            return code >= TypeCode.SByte && code <= TypeCode.Decimal;
        }
    }

    public partial class CheckEdit : BaseEdit
    {
        private readonly CheckBox checkBox = new CheckBox();

        public CheckEdit()
        {
            checkBox.Dock = DockStyle.Fill;
            checkBox.CheckedChanged += (s, e) => EditValue = checkBox.Checked;
            HookInner(checkBox);
            Controls.Add(checkBox);
            base.EditValue = false;
        }

        public override string EditorTypeName { get { return "CheckEdit"; } }
        public event EventHandler CheckedChanged;

        public bool Checked
        {
            get { return checkBox.Checked; }
            set { EditValue = value; }
        }

        public override string Text
        {
            get { return checkBox.Text; }
            set { checkBox.Text = value; }
        }

        protected override void ShowValue(object value) { checkBox.Checked = value is bool && (bool)value; }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>One radio button per item of Properties.Items; EditValue is the checked item's Value.</summary>
    public partial class RadioGroup : BaseEdit
    {
        private readonly FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill };

        public RadioGroup()
        {
            Controls.Add(panel);
            HookInner(panel);
        }

        public override string EditorTypeName { get { return "RadioGroup"; } }
        public new RepositoryItemRadioGroup Properties { get { return base.Properties as RepositoryItemRadioGroup; } }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemRadioGroup(); }

        protected internal override void OnPropertiesChanged()
        {
            panel.Controls.Clear();
            foreach (RadioGroupItem item in Properties.Items)
            {
                RadioGroupItem current = item;
                RadioButton button = new RadioButton { Text = item.Description, AutoSize = true, Tag = item };
                button.CheckedChanged += (s, e) => { if (((RadioButton)s).Checked) EditValue = current.Value; };
                panel.Controls.Add(button);
            }
            ShowValue(EditValue);
        }

        protected override void ShowValue(object value)
        {
            foreach (RadioButton button in panel.Controls)
                button.Checked = Equals(((RadioGroupItem)button.Tag).Value, value);
        }
    }

    /// <summary>A colour editor: shows the colour's name and opens the colour cells popup from its button.</summary>
    public class ColorEdit : ButtonEdit
    {
        private PopupColorEditForm popupForm;

        public ColorEdit()
        {
            base.EditValue = Color.Black;
            TextBox.ReadOnly = true;
        }

        public override string EditorTypeName { get { return "ColorEdit"; } }
        public new RepositoryItemColorEdit Properties { get { return base.Properties as RepositoryItemColorEdit; } }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemColorEdit(); }

        public Color Color
        {
            get { return EditValue is Color ? (Color)EditValue : Color.Empty; }
            set { EditValue = value; }
        }

        public PopupColorEditForm PopupForm { get { return popupForm; } }

        protected override string GetDisplayText(object value)
        {
            return value is Color ? Properties.GetDisplayText((Color)value) : base.GetDisplayText(value);
        }

        protected virtual PopupColorEditForm CreatePopupForm() { return new PopupColorEditForm(this); }

        protected override void OnButtonClick(ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Combo)
                ShowPopup();
        }

        public void ShowPopup()
        {
            if (popupForm == null || popupForm.IsDisposed)
                popupForm = CreatePopupForm();
            popupForm.Location = PointToScreen(new Point(0, Height));
            popupForm.Show();
        }

        public void ClosePopup()
        {
            if (popupForm != null && !popupForm.IsDisposed)
                popupForm.Hide();
        }
    }
}
