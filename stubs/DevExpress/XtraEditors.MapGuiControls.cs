// Stand-in for DevExpress.XtraEditors (DevExpress WinForms suite, not served): the user control
// base of 035's controls (a plain UserControl), super tool tips of buttons, and the repository item
// settings that 035's combos and trees set.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraUserControl : UserControl
    {
    }
}

namespace DevExpress.XtraEditors
{
    public enum LineLocation { Default, Top, Bottom, Left, Right, Center }

    public partial class LabelControl
    {
        private DevExpress.Utils.SuperToolTip superTip;

        public LineLocation LineLocation { get; set; }
        public bool LineVisible { get; set; }

        /// <summary>A super tool tip, shown as the label's plain tool tip text.</summary>
        public DevExpress.Utils.SuperToolTip SuperTip
        {
            get { return superTip; }
            set { superTip = value; new ToolTip().SetToolTip(this, value == null ? null : value.ToString()); }
        }
    }

    public partial class SimpleButton
    {
        private DevExpress.Utils.SuperToolTip superTip;

        /// <summary>A super tool tip, shown as the button's plain tool tip text.</summary>
        public DevExpress.Utils.SuperToolTip SuperTip
        {
            get { return superTip; }
            set { superTip = value; ToolTip = value == null ? null : value.ToString(); }
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public partial class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, int width, string caption) : this(fieldName, caption) { Width = width; }

        public int Width { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemLookUpEdit
    {
        public new LookUpEdit OwnerEdit { get { return base.OwnerEdit as LookUpEdit; } }
    }

    public partial class RepositoryItemComboBox
    {
        public int DropDownRows { get; set; } = 7;
        public bool Sorted { get; set; }
        public DevExpress.XtraEditors.HighlightStyle HighlightedItemStyle { get; set; }

        /// <summary>Asked before an in-place drop-down opens (the tree list stand-in hosts none).</summary>
        public event System.ComponentModel.CancelEventHandler QueryPopUp;
    }

    public partial class RepositoryItemImageComboBox
    {
        public DevExpress.Utils.HorzAlignment GlyphAlignment { get; set; }
    }

    public partial class RepositoryItemTextEdit
    {
        /// <summary>The value change of an in-place editor (the tree list stand-in hosts none).</summary>
        public event System.EventHandler EditValueChanged;
    }

    public partial class RepositoryItemPictureEdit
    {
        public bool AllowFocused { get; set; } = true;
    }
}
