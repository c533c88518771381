// Stand-in for more of DevExpress.XtraEditors (labels, panels, pictures, list boxes, spin and hyperlink
// editors, progress bars, validation provider) of the DevExpress WinForms suite, which no registry serves:
// each is a plain Windows Forms control under the suite's name (a label with AllowHtmlString draws its
// text without the tags).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;

namespace DevExpress.XtraEditors
{
    /// <summary>A label; with AllowHtmlString its text is drawn without the HTML tags (Text keeps them).</summary>
    public partial class LabelControl : Label
    {
        private bool painting;

        public LabelControl() { AutoSize = true; }

        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
        public LabelAutoSizeMode AutoSizeMode { get; set; }
        public bool AllowHtmlString { get; set; }

        /// <summary>The text as set; while the label draws it, without the tags when AllowHtmlString.</summary>
        public override string Text
        {
            get { return painting && AllowHtmlString ? System.Text.RegularExpressions.Regex.Replace(base.Text, "<[^>]*>", "") : base.Text; }
            set { base.Text = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            painting = true;
            try { base.OnPaint(e); }
            finally { painting = false; }
        }
    }

    public enum LabelAutoSizeMode
    {
        Default,
        None,
        Horizontal,
        Vertical
    }

    public partial class PanelControl : Panel
    {
        public new BorderStyles BorderStyle { get; set; }
    }

    /// <summary>Shows an image (EditValue).</summary>
    public partial class PictureEdit : PictureBox
    {
        public object EditValue { get { return Image; } set { Image = value as Image; } }
        public DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit Properties { get; } = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
    }

    public partial class ListBoxControl : ListBox
    {
    }

    /// <summary>A numeric editor: Value is kept between the settings' MinValue and MaxValue (when they differ);
    /// a number typed into it is its value.</summary>
    public partial class SpinEdit : BaseEdit
    {
        private readonly NumericUpDown upDown = new NumericUpDown { Dock = DockStyle.Fill, Minimum = decimal.MinValue, Maximum = decimal.MaxValue };
        private bool showing;

        public SpinEdit()
        {
            upDown.ValueChanged += (s, e) => { if (!showing) EditValue = upDown.Value; };
            HookInner(upDown);
            Controls.Add(upDown);
            base.EditValue = 0m;
        }

        public override string EditorTypeName { get { return "SpinEdit"; } }
        public new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit Properties { get { return base.Properties as DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit; } }
        protected override DevExpress.XtraEditors.Repository.RepositoryItem CreateRepositoryItem() { return new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit(); }

        public decimal Value
        {
            get { return EditValue == null ? 0m : Convert.ToDecimal(EditValue); }
            set { EditValue = value; }
        }

        /// <summary>A value past the settings' range is taken as the nearest limit. A number typed and not yet
        /// taken (mono's up-down takes it when it loses the focus) is taken first.</summary>
        public override object EditValue
        {
            get
            {
                decimal typed;
                if (!showing && decimal.TryParse(upDown.Text, out typed) && typed != upDown.Value)
                    EditValue = typed;
                return base.EditValue;
            }
            set { base.EditValue = Properties == null ? value : Properties.CheckRange(value); }
        }

        protected internal override void OnPropertiesChanged()
        {
            DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit p = Properties;
            showing = true;
            bool ranged = p.MinValue != p.MaxValue;
            upDown.Minimum = ranged ? p.MinValue : decimal.MinValue;
            upDown.Maximum = ranged ? p.MaxValue : decimal.MaxValue;
            upDown.Increment = p.Increment;
            upDown.DecimalPlaces = p.IsFloatValue ? 2 : 0;
            showing = false;
            EditValue = p.CheckRange(EditValue);
            ShowValue(EditValue);
        }

        protected override void ShowValue(object value)
        {
            showing = true;
            decimal d = value == null ? 0m : Convert.ToDecimal(value);
            upDown.Value = Math.Max(upDown.Minimum, Math.Min(upDown.Maximum, d));
            showing = false;
        }
    }

    /// <summary>A link label: a click opens its text (a URL or a file) unless OpenLink handles it.</summary>
    public partial class HyperLinkEdit : LinkLabel
    {
        // mono's link label, never laid out with no text, fails on the mouse over it.
        protected override void OnMouseMove(MouseEventArgs e) { if (Text.Length > 0) base.OnMouseMove(e); }
        protected override void OnMouseDown(MouseEventArgs e) { if (Text.Length > 0) base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { if (Text.Length > 0) base.OnMouseUp(e); }

        public event OpenLinkEventHandler OpenLink;

        public object EditValue { get { return Text; } set { Text = value == null ? string.Empty : value.ToString(); } }
        public DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit Properties { get; } = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();

        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);
            OpenLinkEventArgs args = new OpenLinkEventArgs(Text);
            OpenLink?.Invoke(this, args);
            if (!args.Handled && !string.IsNullOrEmpty(args.EditValue as string))
                Process.Start(args.EditValue as string);
        }
    }

    /// <summary>A progress bar whose position is kept within its range.</summary>
    public class ProgressBarControl : ProgressBar
    {
        public object EditValue { get { return Value; } set { Position = Convert.ToInt32(value); } }
        public int Position { get { return Value; } set { Value = Math.Max(Minimum, Math.Min(Maximum, value)); } }
        public DevExpress.XtraEditors.Repository.RepositoryItemProgressBar Properties { get; } = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
    }

    public class MarqueeProgressBarControl : ProgressBar
    {
        public MarqueeProgressBarControl() { Style = ProgressBarStyle.Marquee; }

        public object EditValue { get; set; }
        public DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar Properties { get; } = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        Default,
        NoBorder,
        Simple,
        Flat,
        HotFlat,
        UltraFlat,
        Style3D,
        Office2003
    }

    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);

    public class OpenLinkEventArgs : EventArgs
    {
        public OpenLinkEventArgs(object editValue) { EditValue = editValue; }

        public object EditValue { get; set; }
        public bool Handled { get; set; }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>Keeps a rule for each control; Validate checks them all and shows the failed ones' texts.</summary>
    public partial class DXValidationProvider : Component
    {
        private readonly Dictionary<Control, ValidationRuleBase> rules = new Dictionary<Control, ValidationRuleBase>();
        private readonly ErrorProvider errorProvider = new ErrorProvider();

        public DXValidationProvider() { }
        public DXValidationProvider(IContainer container) { if (container != null) container.Add(this); }

        public void SetValidationRule(Control control, ValidationRuleBase rule) { if (rule == null) rules.Remove(control); else rules[control] = rule; }
        public ValidationRuleBase GetValidationRule(Control control) { ValidationRuleBase r; return rules.TryGetValue(control, out r) ? r : null; }

        public bool Validate()
        {
            bool ok = true;
            foreach (KeyValuePair<Control, ValidationRuleBase> pair in rules)
                ok &= Validate(pair.Key);
            return ok;
        }

        public bool Validate(Control control)
        {
            ValidationRuleBase rule = GetValidationRule(control);
            if (rule == null) return true;
            object value = control is BaseEdit edit ? edit.EditValue : control.Text;
            bool valid = rule.Validate(control, value);
            errorProvider.SetError(control, valid ? string.Empty : rule.ErrorText);
            return valid;
        }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>How a column's values are exported: as values or as the texts shown.</summary>
    public enum ExportMode
    {
        Default,
        Value,
        DisplayText
    }

    public partial class BaseEdit
    {
        /// <summary>The editor's layout information: for a memo editor, the height its text needs.</summary>
        public DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo GetViewInfo()
        {
            return this is MemoEdit ? new DevExpress.XtraEditors.ViewInfo.MemoEditViewInfo(this) : new DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo();
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItem
    {
        public DevExpress.XtraEditors.ExportMode ExportMode { get; set; }

        /// <summary>A new editor of this item's type (EditorTypeName), showing this item's settings.</summary>
        public BaseEdit CreateEditor()
        {
            DevExpress.XtraEditors.Registrator.EditorClassInfo info = DevExpress.XtraEditors.Registrator.EditorRegistrationInfo.Default.Editors[EditorTypeName];
            BaseEdit editor = null;
            if (info != null && info.EditorType != null)
                editor = (BaseEdit)Activator.CreateInstance(info.EditorType);
            else
                foreach (Type t in typeof(BaseEdit).Assembly.GetTypes())
                    if (typeof(BaseEdit).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null)
                    {
                        BaseEdit candidate = (BaseEdit)Activator.CreateInstance(t);
                        if (candidate.EditorTypeName == EditorTypeName) { editor = candidate; break; }
                        candidate.Dispose();
                    }
            if (editor == null) editor = new BaseEdit();
            editor.UseProperties(this);
            return editor;
        }
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>A memo editor's text and the height it needs at a width, in the editor's font.</summary>
    public class MemoEditViewInfo : BaseEditViewInfo
    {
        private readonly BaseEdit editor;
        private string displayText = string.Empty;

        public MemoEditViewInfo(BaseEdit editor) { this.editor = editor; }

        public void SetDisplayText(string text) { displayText = text ?? string.Empty; }

        public int CalcHeight(DevExpress.Utils.Drawing.GraphicsCache cache, int width)
        {
            string text = displayText.Length == 0 ? " " : (displayText.EndsWith("\n") ? displayText + " " : displayText);
            SizeF size = cache.Graphics.MeasureString(text, editor.Font, Math.Max(1, width));
            return (int)Math.Ceiling(size.Height) + 4;
        }
    }
}

namespace DevExpress.XtraEditors
{
    public enum ImageAlignToText
    {
        None,
        LeftTop,
        LeftCenter,
        LeftBottom,
        RightTop,
        RightCenter,
        RightBottom,
        TopLeft,
        TopCenter,
        TopRight,
        BottomLeft,
        BottomCenter,
        BottomRight
    }

    public static partial class XtraMessageBox
    {
        /// <summary>
        /// These overloads show the standard Windows Forms message box. DevExpress shows its own
        /// skinned message form.
        /// </summary>
        public static DialogResult Show(string text) { return MessageBox.Show(text); }
        public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(owner, text, caption, buttons, icon); }
    }

    public partial class TextEdit
    {
        public new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit Properties { get { return base.Properties as DevExpress.XtraEditors.Repository.RepositoryItemTextEdit; } }

        public void SelectAll() { textBox.SelectAll(); }

        /// <summary>The settings shown by the text box: password character, length limit, read-only, focus by Tab.</summary>
        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            DevExpress.XtraEditors.Repository.RepositoryItemTextEdit p = base.Properties as DevExpress.XtraEditors.Repository.RepositoryItemTextEdit;
            if (p == null) return;
            textBox.PasswordChar = p.PasswordChar;
            // A MaxLength of zero or less gives the text box a limit of 32767 characters here. In
            // DevExpress, zero means the text has no length limit.
            textBox.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
            textBox.ReadOnly = p.ReadOnly;
            textBox.TabStop = p.AllowFocused;
        }
    }

    public partial class ButtonEdit
    {
        public event ButtonPressedEventHandler ButtonClick
        {
            add { Properties.ButtonClick += value; }
            remove { Properties.ButtonClick -= value; }
        }
    }

    public partial class ComboBoxEdit
    {
        public int SelectedIndex
        {
            get { return comboBox.SelectedIndex; }
            set { EditValue = value >= 0 && value < comboBox.Items.Count ? comboBox.Items[value] : null; }
        }

        public object SelectedItem { get { return comboBox.SelectedItem; } set { EditValue = value; } }
    }

    public partial class RadioGroup
    {
        public event EventHandler SelectedIndexChanged;

        /// <summary>Index of the item whose Value is EditValue (-1: none); setting it checks that item.</summary>
        public int SelectedIndex
        {
            get
            {
                for (int i = 0; i < Properties.Items.Count; i++)
                    if (Equals(Properties.Items[i].Value, EditValue)) return i;
                return -1;
            }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public partial class CheckEdit
    {
        public new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit Properties { get { return base.Properties as DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit; } }

        protected override DevExpress.XtraEditors.Repository.RepositoryItem CreateRepositoryItem() { return new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit(); }

        /// <summary>The caption of the settings is the check box's text.</summary>
        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (Properties != null && Properties.Caption != null) checkBox.Text = Properties.Caption;
        }
    }

    public partial class SimpleButton
    {
        private readonly ToolTip toolTip = new ToolTip();
        private string toolTipText;

        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();

        public string ToolTip
        {
            get { return toolTipText; }
            set { toolTipText = value; toolTip.SetToolTip(this, value); }
        }
    }

    public partial class LabelControl
    {
        public ImageAlignToText ImageAlignToText { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItem
    {
        /// <summary>
        /// Setting ReadOnly here does not call OnPropertiesChanged, so the owner editor's text box
        /// takes the new value only at the next change that does. A DevExpress editor updates as
        /// soon as the setting changes.
        /// </summary>
        public bool ReadOnly { get; set; }
        public DevExpress.Utils.DefaultBoolean AllowNullInput { get; set; } = DevExpress.Utils.DefaultBoolean.Default;
        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
    }

    public partial class RepositoryItemTextEdit
    {
        private char passwordChar;
        private int maxLength;

        public char PasswordChar { get { return passwordChar; } set { passwordChar = value; OnPropertiesChanged(); } }
        public int MaxLength { get { return maxLength; } set { maxLength = value; OnPropertiesChanged(); } }
        public DevExpress.XtraEditors.Controls.TextEditStyles TextEditStyle { get; set; }
        public DevExpress.XtraEditors.Mask.MaskProperties Mask { get; } = new DevExpress.XtraEditors.Mask.MaskProperties();
    }

    public partial class RepositoryItemRadioGroup
    {
        public int Columns { get; set; }
    }

    public partial class RepositoryItemPictureEdit : RepositoryItem
    {
        public override string EditorTypeName { get { return "PictureEdit"; } }
        public DevExpress.XtraEditors.Controls.PictureSizeMode SizeMode { get; set; }
        public bool ShowMenu { get; set; } = true;
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemTextEdit
    {
        public override string EditorTypeName { get { return "HyperLinkEdit"; } }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        public override string EditorTypeName { get { return "ProgressBarControl"; } }
    }

    public partial class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        public override string EditorTypeName { get { return "MarqueeProgressBarControl"; } }
    }

    public partial class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption;

        public override string EditorTypeName { get { return "CheckEdit"; } }
        public string Caption { get { return caption; } set { caption = value; OnPropertiesChanged(); } }
        public DevExpress.XtraEditors.Controls.CheckStyles CheckStyle { get; set; }
        public int RadioGroupIndex { get; set; } = -1;
    }

    /// <summary>The settings of a spin editor: its range, step and whether it takes fractions.</summary>
    public partial class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public override string EditorTypeName { get { return "SpinEdit"; } }
        private decimal minValue, maxValue, increment = 1;
        private bool isFloatValue = true;

        /// <summary>A change of the range or step is applied to the editor showing these settings.</summary>
        public decimal MinValue { get { return minValue; } set { minValue = value; OnPropertiesChanged(); } }
        public decimal MaxValue { get { return maxValue; } set { maxValue = value; OnPropertiesChanged(); } }
        public decimal Increment { get { return increment; } set { increment = value; OnPropertiesChanged(); } }
        public bool IsFloatValue { get { return isFloatValue; } set { isFloatValue = value; OnPropertiesChanged(); } }

        /// <summary>A number past the range (when MinValue and MaxValue differ) is the nearest limit.</summary>
        public object CheckRange(object value)
        {
            if (minValue == maxValue || value == null || value is string || !(value is IConvertible)) return value;
            decimal d = Convert.ToDecimal(value);
            return d < minValue ? minValue : d > maxValue ? maxValue : value;
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType
    {
        None,
        Numeric,
        DateTime,
        RegEx,
        Simple,
        Regular
    }

    public partial class MaskProperties
    {
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum TextEditStyles
    {
        Standard,
        DisableTextEditor,
        HideTextEditor
    }

    public enum CheckStyles
    {
        Standard,
        Radio,
        UserDefined,
        Default,
        Radio01,
        Radio02,
        Radio03,
        Radio04,
        Radio05,
        Radio06,
        Radio07,
        Radio08,
        Radio09,
        Radio10
    }

    public enum PictureSizeMode
    {
        Clip,
        Stretch,
        Zoom,
        StretchHorizontal,
        StretchVertical,
        Squeeze
    }

    public partial class EditorButton
    {
        /// <summary>
        /// This constructor keeps the kind, caption, enabled and visible states, image location,
        /// image, tool tip and tag. It drops width, isLeft, shortcut, appearance, superTip and
        /// enableImageTransparency, which DevExpress applies to the button, for example placing it
        /// on the left when isLeft is true.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, DevExpress.XtraEditors.ImageLocation imageLocation, System.Drawing.Image image, DevExpress.Utils.KeyShortcut shortcut, DevExpress.Utils.SerializableAppearanceObject appearance, string toolTip, object tag, DevExpress.Utils.SuperToolTip superTip, bool enableImageTransparency)
            : this(kind)
        {
            Caption = caption;
            Enabled = enabled;
            Visible = visible;
            ImageLocation = imageLocation;
            Image = image;
            ToolTip = toolTip;
            Tag = tag;
        }

        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
    }

    public partial class EditorButtonCollection
    {
        public void AddRange(EditorButton[] range) { foreach (EditorButton b in range) Add(b); }
    }

    public partial class ComboBoxItemCollection
    {
        public void AddRange(object[] range) { foreach (object o in range) Add(o); }
    }

    public partial class RadioGroupItemCollection
    {
        public void AddRange(RadioGroupItem[] range) { foreach (RadioGroupItem i in range) Add(i); }
    }
}

namespace DevExpress.XtraEditors
{
    public partial class XtraForm
    {
        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
    }

    /// <summary>A panel of controls shown as the drop-down of a popup container editor.</summary>
    public partial class PopupContainerControl : Panel
    {
    }

    /// <summary>An editor whose drop-down is a popup container control (Properties.PopupControl).</summary>
    public partial class PopupContainerEdit : ButtonEdit
    {
        public override string EditorTypeName { get { return "PopupContainerEdit"; } }
        public new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit Properties { get { return base.Properties as DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit; } }
        protected override DevExpress.XtraEditors.Repository.RepositoryItem CreateRepositoryItem() { return new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit(); }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemPopupContainerEdit : RepositoryItemButtonEdit
    {
        public override string EditorTypeName { get { return "PopupContainerEdit"; } }
        public PopupContainerControl PopupControl { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public partial class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption) : this(fieldName) { Caption = caption; }

        public string Caption { get; set; }
    }

    public partial class LookUpColumnInfoCollection
    {
        public void AddRange(LookUpColumnInfo[] range) { foreach (LookUpColumnInfo c in range) Add(c); }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemLookUpEdit
    {
        /// <summary>The text shown when no value is chosen.</summary>
        public string NullText { get; set; }
    }
}
