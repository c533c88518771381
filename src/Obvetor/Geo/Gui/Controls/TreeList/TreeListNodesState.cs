using System.Collections.Generic;

namespace Obvetor.Geo.Gui.Controls.TreeList
{
    /// <summary>
    /// The checked, expanded and selected nodes of a TreeListEx, by the nodes' unique ids, as a
    /// frame saves them in its state and restores them later.
    /// </summary>
    public class TreeListNodesState
    {
        public TreeListNodesState()
        {
            CheckedNodesIds = new List<string>();
            ExpandedNodesIds = new List<string>();
            SelectedNodesIds = new List<string>();
        }

        public List<string> CheckedNodesIds { get; set; }

        public List<string> ExpandedNodesIds { get; set; }

        public List<string> SelectedNodesIds { get; set; }
    }
}
