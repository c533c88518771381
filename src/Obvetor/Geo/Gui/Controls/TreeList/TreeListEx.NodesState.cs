/*
 * Captures the checked, expanded and selected nodes by the ids SafeId gives and puts them back
 * later, so a state taken before the nodes are rebuilt can be applied to the new nodes. A node
 * whose id cannot be computed is left out of the state and is untouched on restore.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraTreeList.Nodes;

namespace Obvetor.Geo.Gui.Controls.TreeList
{
    public partial class TreeListEx
    {
        /// <summary>The checked, expanded and selected nodes, by their unique ids.</summary>
        public TreeListNodesState GetNodesState()
        {
            TreeListNodesState state = new TreeListNodesState();
            state.CheckedNodesIds.AddRange(SafeIds(GetCheckedNodes()));
            state.ExpandedNodesIds.AddRange(SafeIds(AllNodes().Where(node => node.Expanded)));
            state.SelectedNodesIds.AddRange(SafeIds(Selection));
            return state;
        }

        /// <summary>Checks, expands and selects the nodes that the state names (null: no change).</summary>
        public void RestoreNodesState(TreeListNodesState state)
        {
            if (state == null)
                return;

            var checkedIds = new HashSet<string>(state.CheckedNodesIds);
            var expandedIds = new HashSet<string>(state.ExpandedNodesIds);
            var selectedIds = new HashSet<string>(state.SelectedNodesIds);
            // Clearing first means only the named nodes end up selected, and nodes without an id
            // lose their selection as well.
            Selection.Clear();

            foreach (TreeListNode node in AllNodes())
            {
                string id = SafeId(node);
                if (id == null) continue;
                // Unlike RefreshDataSource, this sets both ways: a node with an id that is not in
                // the state is unchecked and collapsed.
                node.Checked = checkedIds.Contains(id);
                node.Expanded = expandedIds.Contains(id);
                if (selectedIds.Contains(id)) Selection.Add(node);
            }
        }
    }
}
