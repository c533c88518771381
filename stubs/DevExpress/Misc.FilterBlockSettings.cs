// Stand-in for DevExpress WinForms (not served): further settings and small members of the editors,
// bars, tree list and wizard as 026's filter blocks and controls set or read them (kept, or passed to
// the inner Windows Forms control where one shows them).
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Mask
{
    public enum AutoCompleteType
    {
        Default,
        None,
        Strong,
        Optimistic
    }

    public partial class MaskProperties
    {
        public AutoCompleteType AutoComplete { get; set; }
        public bool IgnoreMaskBlank { get; set; } = true;
        public char PlaceHolder { get; set; } = '_';
        public bool SaveLiteral { get; set; } = true;
        public bool ShowPlaceHolders { get; set; } = true;
    }

    /// <summary>The text box inside a text editor, with its shown text.</summary>
    public class MaskBox
    {
        private readonly TextBox textBox;

        internal MaskBox(TextBox textBox) { this.textBox = textBox; }

        public string EditText { get { return textBox.Text; } }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItem
    {
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
    }

    public partial class RepositoryItemTextEdit
    {
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public CharacterCasing CharacterCasing { get; set; }
    }

    public partial class RepositoryItemMemoEdit
    {
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
    }

    public partial class RepositoryItemCheckEdit
    {
        public HorzAlignment GlyphAlignment { get; set; }
    }

    public partial class RepositoryItemPopupContainerEdit
    {
        public bool CloseOnOuterMouseClick { get; set; } = true;
        public bool PopupSizeable { get; set; } = true;
        public bool UsePopupControlMinSize { get; set; }
    }

    public partial class RepositoryItemRadioGroup
    {
        public bool AllowFocused { get; set; } = true;
    }
}

namespace DevExpress.XtraEditors
{
    public partial class TextEdit
    {
        private DevExpress.XtraEditors.Mask.MaskBox maskBox;

        public DevExpress.XtraEditors.Mask.MaskBox MaskBox { get { return maskBox ?? (maskBox = new DevExpress.XtraEditors.Mask.MaskBox(TextBox)); } }
        /// <summary>
        /// In this stub the text is only stored, whereas in DevExpress it is shown as the editor's
        /// hint when the mouse rests on it.
        /// </summary>
        public string ToolTip { get; set; }
    }

    public partial class MemoEdit
    {
        public string[] Lines { get { return TextBox.Lines; } set { EditValue = value == null ? string.Empty : string.Join(Environment.NewLine, value); } }
    }

    public partial class PictureEdit
    {
        public string ToolTip { get; set; }
    }

    public partial class SpinEdit
    {
        public DefaultBoolean AllowHtmlTextInToolTip { get; set; }
    }

    public partial class SimpleButton
    {
        public bool AllowFocus { get { return GetStyle(ControlStyles.Selectable); } set { SetStyle(ControlStyles.Selectable, value); } }
        public bool ShowToolTips { get; set; } = true;
    }

    public partial class GroupControl
    {
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
    }

    public partial class PanelControl
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public partial class ComboBoxEdit
    {
        public string SelectedText { get { return ComboBox.SelectedText; } set { ComboBox.SelectedText = value; } }

        /// <summary>Closes the drop-down without taking a value.</summary>
        public void CancelPopup() { ComboBox.DroppedDown = false; }
    }

    public partial class PopupContainerEdit
    {
        public event DevExpress.XtraEditors.Controls.ClosedEventHandler Closed;

        public bool IsPopupOpen { get; private set; }

        protected void RaiseClosed(DevExpress.XtraEditors.Controls.PopupCloseMode mode)
        {
            IsPopupOpen = false;
            Closed?.Invoke(this, new DevExpress.XtraEditors.Controls.ClosedEventArgs(mode));
        }
    }
}

namespace DevExpress.XtraBars
{
    public partial class BarButtonItem
    {
        public int Id { get; set; } = -1;
        public string Name { get; set; }
    }

    public partial class PopupMenu : ISupportInitialize
    {
        public string Name { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public partial class BarManager
    {
        public bool DockingEnabled { get; set; } = true;
    }
}

namespace DevExpress.XtraWizard
{
    public partial class WizardControl
    {
        public bool AllowPagePadding { get; set; } = true;
        public string HelpText { get; set; }
    }
}

namespace DevExpress.XtraTreeList
{
    public partial class TreeListOptionsBehavior
    {
        public bool AllowIndeterminateCheckState { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
    }

    public partial class TreeListOptionsSelection
    {
        public bool EnableAppearanceFocusedRow { get; set; } = true;
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public partial class TreeListColumn
    {
        public int MinWidth { get; set; } = 20;
    }
}

namespace DevExpress.XtraBars
{
    public abstract partial class PopupControl
    {
        public void ShowPopup(System.Drawing.Point screenPoint) { ShowPopup(screenPoint, null); }
    }

    public partial class PopupControlContainer
    {
        public PopupControlContainer() { }
        public PopupControlContainer(IContainer container) { if (container != null) container.Add(this); }

        /// <summary>
        /// Any style other than NoBorder becomes a single-line border and reads back as Simple,
        /// whereas DevExpress keeps and returns the style that was set.
        /// </summary>
        public new DevExpress.XtraEditors.Controls.BorderStyles BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? DevExpress.XtraEditors.Controls.BorderStyles.NoBorder : DevExpress.XtraEditors.Controls.BorderStyles.Simple; }
            set { base.BorderStyle = value == DevExpress.XtraEditors.Controls.BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public partial class RadioGroupItem
    {
        public RadioGroupItem() : this(null, null) { }
    }

    public partial class ComboBoxItemCollection
    {
        public int IndexOf(object item) { return items.IndexOf(item); }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>The popup container an editor shows; OwnerEdit is the editor showing it.</summary>
    public partial class PopupContainerControl
    {
        public PopupContainerEdit OwnerEdit { get; set; }

        public DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit PopupContainerProperties
        {
            get { return OwnerEdit == null ? null : OwnerEdit.Properties; }
        }
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    public class BaseSpinEditViewInfo : BaseEditViewInfo
    {
    }
}

namespace DevExpress.Accessibility
{
    public class PopupEditAccessible
    {
    }

    public class BaseSpinEditAccessible
    {
    }
}

namespace DevExpress.XtraTreeList
{
    public partial class TreeList
    {
        public int ColumnPanelRowHeight { get; set; } = -1;
        /// <summary>
        /// Each tree gets its own UserLookAndFeel here, not connected to UserLookAndFeel.Default.
        /// In DevExpress, a control's look and feel follows the default as long as
        /// UseDefaultLookAndFeel is true.
        /// </summary>
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public object MenuManager { get; set; }
        public System.Collections.Generic.List<DevExpress.XtraEditors.Repository.RepositoryItem> RepositoryItems { get; } = new System.Collections.Generic.List<DevExpress.XtraEditors.Repository.RepositoryItem>();
        public int VisibleNodesCount { get { return VisibleNodes().Count; } }

        /// <summary>Removes a node (with its children) from the tree.</summary>
        public void DeleteNode(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            if (node == null)
                return;
            if (FocusedNode == node)
                FocusedNode = null;
            (node.ParentNode != null ? node.ParentNode.Nodes : Nodes).Remove(node);
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public partial class TreeListNode
    {
        public bool Focused { get { return TreeList != null && TreeList.FocusedNode == this; } }
    }

    public partial class TreeListNodes
    {
        /// <summary>The tree the nodes belong to.</summary>
        public TreeList TreeList { get { return owner != null ? owner.TreeList : (nodes.Count > 0 ? nodes[0].TreeList : null); } }
    }
}

namespace DevExpress.XtraEditors
{
    public partial class LabelControl
    {
        public string ToolTip { get; set; }
    }

    public partial class BaseEdit
    {
        /// <summary>Lets a handler change how the value is shown.</summary>
        public event DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler FormatEditValue;

        protected object FormatForDisplay(object value)
        {
            if (FormatEditValue == null)
                return value;
            DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs args = new DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs(value);
            FormatEditValue(this, args);
            return args.Value;
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public partial class EditorButtonCollection
    {
        public void Clear() { buttons.Clear(); owner.OnPropertiesChanged(); }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemComboBox
    {
        public event EventHandler SelectedValueChanged;

        internal void RaiseSelectedValueChanged() { SelectedValueChanged?.Invoke(OwnerEdit, EventArgs.Empty); }
    }
}
