/*
 * Shows a tree of organization units whose children are loaded only when a node is expanded.
 * LoadOU replaces the tree with a single root node. Each node holds name, type name, number and
 * DbName as values and keeps its OrganizationUnit in Tag. HasChildren is set from the unit's
 * Children count, so the expand button appears before any child exists. The BeforeExpand handler
 * calls ExpandNode, which fetches the children by parent Id and appends them the same way.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.DictionaryFrameworks;

namespace Obvetor.Devices.GALNENIA.Implementation.GUI.Controls
{
    public partial class OUTreeList : DevExpress.XtraTreeList.TreeList
    {
        /// <summary>
        /// Width for the first column; applied by InitializeColumns and by the NameColumnWidth
        /// setter.
        /// </summary>
        private int nameColumnWidth = 300;

        private OrganizationUnit rootOU;

        public OUTreeList()
        {
            InitializeComponent();
        }

        public OUTreeList(IContainer container) {
            // Registering with the container lets the container dispose this control along with
            // its other components.
            container.Add(this);
            InitializeComponent();
        }

        public int NameColumnWidth
        {
            get
            {
                return nameColumnWidth;
            }
            set
            {
                nameColumnWidth = value;
                // Before InitializeColumns has run there are no columns, so the value is only
                // stored and used later when the columns are created.
                if (Columns.Count > 0)
                {
                    Columns[0].Width = value;
                }
            }
        }

        /// <summary>
        /// A null unit leaves the current nodes in place and only clears the stored root.
        /// </summary>
        public void LoadOU(OrganizationUnit rootOU)
        {
            this.rootOU = rootOU;
            if (this.rootOU != null)
            {
                Cursor = Cursors.WaitCursor;
                ClearNodes();
                var node = AppendNode(new object[] { this.rootOU.Name, this.rootOU.Type != null ? this.rootOU.Type.Name : string.Empty, this.rootOU.Number, this.rootOU.DbName }, null, this.rootOU);
                // Children are not appended here; this flag alone makes the node expandable so
                // that ExpandNode can load them on demand.
                node.HasChildren = this.rootOU.Children.Count > 0;
                node.Expanded = true;
                Cursor = Cursors.Default;
            }
        }

        public void ExpandNode(TreeListNode node)
        {
            Cursor = Cursors.WaitCursor;
            // Only a node with no child nodes yet is filled, so collapsing and expanding again
            // does not reload or duplicate its children.
            if (node.Nodes.Count == 0)
            {
                // Nodes whose Tag is not an OrganizationUnit are left empty.
                var parentOU = node.Tag as OrganizationUnit;

                if (parentOU != null)
                {
                    // The unbound-load calls wrap the batch of appends so the tree is updated once
                    // for the whole batch.
                    BeginUnboundLoad();
                    node.Nodes.Clear();
                    // Children are appended in name order; each one gets its own HasChildren flag
                    // so deeper levels load lazily too.
                    foreach (var ou in DictionaryFramework.OUDictionaryFramework.GetOUsByParentId(parentOU.Id).OrderBy(o => o.Name))
                    {
                        var ouType = ou.Type != null ? ou.Type.Name : string.Empty; 
                        var childNode = AppendNode(new object[] { ou.Name, ouType, ou.Number, ou.DbName }, node, ou);
                        childNode.HasChildren = ou.Children.Count > 0;
                    }
                    EndUnboundLoad();
                }
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Adds three columns: name, type and number. Call it once, before LoadOU, because each
        /// call adds another set of columns.
        /// </summary>
        public void InitializeColumns()
        {
            var nameColumn = this.Columns.Add();
            nameColumn.Caption = "Nazwa";
            nameColumn.Visible = true;
            nameColumn.VisibleIndex = 0;
            nameColumn.Width = nameColumnWidth;

            var typeColumn = this.Columns.Add();
            typeColumn.Caption = "Rodzaj";
            typeColumn.Visible = true;
            typeColumn.VisibleIndex = 1;
            typeColumn.Width = 100;

            var numberColumn = this.Columns.Add();
            numberColumn.Caption = "Numer";
            numberColumn.Visible = true;
            numberColumn.VisibleIndex = 2;
            numberColumn.Width = 100;
            // Sorting on the number column orders sibling rows by number in ascending order.
            numberColumn.SortOrder = SortOrder.Ascending;
        }

        private void OUTreeList_BeforeExpand(object sender, BeforeExpandEventArgs e)
        {
            ExpandNode(e.Node);
        }
    }
}
