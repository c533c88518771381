// Stand-in for DevExpress XtraEditors (not served): the button base class and the split panel
// visibility values that the map GUI frames (035) use. Built on System.Windows.Forms.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>The base of the editor buttons (SimpleButton).</summary>
    public class BaseButton : Button
    {
        /// <summary>The layout control whose look the button takes (kept only).</summary>
        public object StyleController { get; set; }
    }

    /// <summary>How the highlighted item of a drop-down list is drawn.</summary>
    public enum HighlightStyle
    {
        Default,
        Standard,
        Skinned
    }

    /// <summary>Which panels of a split container are shown.</summary>
    public enum SplitPanelVisibility
    {
        Both,
        Panel1,
        Panel2,
    }
}

namespace DevExpress.XtraEditors
{
    public partial class TextEdit
    {
        /// <summary>The bar manager that shows the editor's context menu (kept only).</summary>
        public object MenuManager { get; set; }
    }

    public partial class HyperLinkEdit
    {
        /// <summary>The layout control whose look the editor takes (kept only).</summary>
        public object StyleController { get; set; }
    }

    public partial class PictureEdit
    {
        /// <summary>The layout control whose look the editor takes (kept only).</summary>
        public object StyleController { get; set; }
    }

    public partial class LabelControl
    {
        /// <summary>The layout control whose look the label takes (kept only).</summary>
        public object StyleController { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    public partial class DropDownButton
    {
        /// <summary>Raised by a click on the drop-down arrow (the stand-in button has no arrow part).</summary>
        public event System.EventHandler ArrowButtonClick;
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemTextEdit
    {
        public bool AllowFocused { get; set; } = true;
    }

    public partial class RepositoryItemTrackBar
    {
        /// <summary>Raised by the track bars that show the item when their value changes.</summary>
        public event System.EventHandler ValueChanged;

        public void RaiseValueChanged(object sender) { ValueChanged?.Invoke(sender, System.EventArgs.Empty); }
    }
}
