// Stand-in for DevExpress WinForms (not served), as the device configuration dialogs of 017 call it:
// the bar code control of the terminal's QR code form (it draws its Text as a plain framed box with
// the text; no QR symbol is encoded), the tree list node iterator the configuration searches nodes
// with, the popup container editor's popup (its control shown in a drop-down), the tab control's
// page collection, validation rules with a name, and the view options the designers set.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace DevExpress.XtraEditors
{
    /// <summary>Shows its Text under the symbology it is given; paints the text in a frame.</summary>
    public class BarCodeControl : Control
    {
        public DevExpress.XtraPrinting.BarCode.BarCodeGeneratorBase Symbology { get; set; }
        public bool AutoModule { get; set; }
        public bool ShowText { get; set; } = true;

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.Clear(BackColor);
            e.Graphics.DrawRectangle(Pens.Black, 0, 0, Width - 1, Height - 1);
            if (ShowText)
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak);
        }
    }

    public partial class SimpleButton
    {
        public DevExpress.XtraEditors.Controls.BorderStyles ButtonStyle { get; set; }
        public ImageLocation ImageLocation { get; set; }
    }

    public static partial class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }
    }

    /// <summary>Shows its repository item's popup control in a drop-down when its button is pressed.</summary>
    public partial class PopupContainerEdit
    {
        private ToolStripDropDown dropDown;

        public PopupContainerEdit()
        {
            ButtonClick += (s, e) => ShowPopup();
        }

        public event EventHandler Popup;

        public void ShowPopup()
        {
            Control popupControl = Properties.PopupControl;
            if (popupControl == null)
                return;
            dropDown = new ToolStripDropDown();
            dropDown.Items.Add(new ToolStripControlHost(popupControl) { AutoSize = false, Size = popupControl.Size });
            if (Popup != null)
                Popup(this, EventArgs.Empty);
            dropDown.Show(this, new Point(0, Height));
        }

        /// <summary>Closes the popup (the popup control's edits are kept by the caller).</summary>
        public void ClosePopup()
        {
            if (dropDown != null)
                dropDown.Close();
        }

        /// <summary>Closes the popup without accepting a value.</summary>
        public void CancelPopup()
        {
            ClosePopup();
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemPopupContainerEdit
    {
        public bool ShowPopupCloseButton { get; set; } = true;
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public abstract partial class ValidationRule
    {
        protected ValidationRule()
        {
        }

        /// <summary>A rule with a name (the validators of 017 name theirs).</summary>
        protected ValidationRule(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
    }
}

namespace DevExpress.XtraTab
{
    public partial class XtraTabControl
    {
        private XtraTabPageCollection tabPages;
    }

    /// <summary>The look of a page's header (its colours are kept; the header strip draws plain).</summary>
    public class PageAppearance
    {
        private readonly DevExpress.Utils.AppearanceObject header = new DevExpress.Utils.AppearanceObject();

        public DevExpress.Utils.AppearanceObject Header { get { return header; } }
    }

    public partial class XtraTabPage
    {
        private PageAppearance appearance;

        public PageAppearance Appearance { get { return appearance ?? (appearance = new PageAppearance()); } }
    }

    /// <summary>The tab control's pages, kept in step with the pages the control shows.</summary>
    public class XtraTabPageCollection : CollectionBase
    {
        private readonly TabControl.TabPageCollection pages;

        public XtraTabPageCollection(TabControl.TabPageCollection pages)
        {
            this.pages = pages;
        }

        public XtraTabPage this[int index] { get { return List[index] as XtraTabPage; } }

        public XtraTabPage Add(string text)
        {
            XtraTabPage page = new XtraTabPage { Text = text };
            Add(page);
            return page;
        }

        public void Add(TabPage page)
        {
            List.Add(page);
        }

        public void AddRange(XtraTabPage[] newPages)
        {
            foreach (XtraTabPage page in newPages)
                List.Add(page);
        }

        public bool Contains(XtraTabPage page)
        {
            return List.Contains(page);
        }

        public int IndexOf(XtraTabPage page)
        {
            return List.IndexOf(page);
        }

        public void Remove(XtraTabPage page)
        {
            List.Remove(page);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            pages.Insert(index, (TabPage)value);
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            pages.Remove((TabPage)value);
        }

        protected override void OnClearComplete()
        {
            pages.Clear();
        }
    }
}

namespace DevExpress.XtraPrinting.BarCode
{
    public abstract class BarCodeGeneratorBase
    {
    }

    public enum QRCodeCompactionMode { Numeric, AlphaNumeric, Byte }

    public enum QRCodeErrorCorrectionLevel { L, M, Q, H }

    public enum QRCodeVersion { AutoVersion, Version1, Version2, Version3, Version4, Version5 }

    public class QRCodeGenerator : BarCodeGeneratorBase
    {
        public QRCodeCompactionMode CompactionMode { get; set; }
        public QRCodeErrorCorrectionLevel ErrorCorrectionLevel { get; set; }
        public QRCodeVersion Version { get; set; }
    }
}

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    /// <summary>An operation run on the nodes, one by one, by the tree list's nodes iterator.</summary>
    public abstract class TreeListOperation
    {
        public abstract void Execute(TreeListNode node);

        public virtual bool CanContinueIteration(TreeListNode node)
        {
            return true;
        }
    }
}

namespace DevExpress.XtraTreeList
{
    /// <summary>Runs an operation on every node of a tree list, depth first, while it may continue.</summary>
    public class TreeListNodesIterator
    {
        private readonly TreeList treeList;

        public TreeListNodesIterator(TreeList treeList)
        {
            this.treeList = treeList;
        }

        public void DoOperation(TreeListOperation operation)
        {
            foreach (TreeListNode node in treeList.Nodes)
                if (!Visit(node, operation))
                    return;
        }

        private static bool Visit(TreeListNode node, TreeListOperation operation)
        {
            operation.Execute(node);
            if (!operation.CanContinueIteration(node))
                return false;
            foreach (TreeListNode child in node.Nodes)
                if (!Visit(child, operation))
                    return false;
            return true;
        }
    }

    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }

    public partial class TreeListOptionsBehavior
    {
        public bool ResizeNodes { get; set; } = true;
    }

    public partial class TreeList
    {
        private TreeListNodesIterator nodesIterator;

        public ShowButtonModeEnum ShowButtonMode { get; set; }

        public TreeListNodesIterator NodesIterator
        {
            get { return nodesIterator ?? (nodesIterator = new TreeListNodesIterator(this)); }
        }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public partial class TreeListColumn
    {
        public DevExpress.XtraTreeList.Data.UnboundColumnType UnboundType { get; set; }
    }
}

namespace DevExpress.XtraTreeList.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridOptionsView
    {
        public DevExpress.Utils.DefaultBoolean ShowHorizontalLines { get; set; }
        public DevExpress.Utils.DefaultBoolean ShowVerticalLines { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    // The designers of 017 open and close the initialisation of these controls (nothing to defer).
    public partial class GroupControl : System.ComponentModel.ISupportInitialize
    {
        void System.ComponentModel.ISupportInitialize.BeginInit() { }
        void System.ComponentModel.ISupportInitialize.EndInit() { }
    }

    public partial class PanelControl : System.ComponentModel.ISupportInitialize
    {
        void System.ComponentModel.ISupportInitialize.BeginInit() { }
        void System.ComponentModel.ISupportInitialize.EndInit() { }
    }

    public partial class PopupContainerControl : System.ComponentModel.ISupportInitialize
    {
        void System.ComponentModel.ISupportInitialize.BeginInit() { }
        void System.ComponentModel.ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public partial class DXValidationProvider : System.ComponentModel.ISupportInitialize
    {
        void System.ComponentModel.ISupportInitialize.BeginInit() { }
        void System.ComponentModel.ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.XtraGrid
{
    public partial class GridControl : System.ComponentModel.ISupportInitialize
    {
        void System.ComponentModel.ISupportInitialize.BeginInit() { }
        void System.ComponentModel.ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridView : System.ComponentModel.ISupportInitialize
    {
        void System.ComponentModel.ISupportInitialize.BeginInit() { }
        void System.ComponentModel.ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.XtraTab
{
    public partial class XtraTabControl : System.ComponentModel.ISupportInitialize
    {
        void System.ComponentModel.ISupportInitialize.BeginInit() { }
        void System.ComponentModel.ISupportInitialize.EndInit() { }
    }
}
