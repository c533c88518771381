using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Drawing;
using System.Windows.Forms;
using Obvetor.ObraTix.GUIFramework.FilterBlocks;
using Obvetor.ObraTix.GUIFramework.Controls;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.GUIFramework.FilterBlocks
{
    /// <summary>
    /// This class holds the internal states of the tree nodes and can update the new check states of\n the nodes. Also it updates the font info of the node to have visual info about node states
    /// </summary>
    public class TreeListNodeStates
    {
        private bool isNormalCheckStyle = false;

        private ITreeFilterComponent treeListFilter;

        /// <summary>
        /// State of the new nodes
        /// </summary>
        private NodeState defaultState;

        /// <summary>
        /// Dictionary of the nodes states <NodeId, NodeState>
        /// </summary>
        private Dictionary<int, NodeState> nodesStates;

        /// <summary>
        /// Da li se posle promene stanja cekvanja cvora menja i boja pozadine parent cvorova
        /// </summary>
        private bool changeBackgroundAfterCheckNode = false;

        private bool handleNodeEvents = true;

        /// <summary>
        /// Fonts made for the node cells, one per base font and style. Each is made once and kept,
        /// because the cell appearances the tree paints with hold them.
        /// </summary>
        private Dictionary<Tuple<Font, FontStyle>, Font> styleFonts = new Dictionary<Tuple<Font, FontStyle>, Font>();

        /// <summary>
        /// Node state constructor
        /// Initializes the treelist from the supplied source object to concrete object
        /// 
        /// </summary>
        /// <param name="treeListFilter">filter koji implementuje ITreeFilterComponent</param>
        /// <param name="isThreeStateCheck">da li je stanje cekiran 2 stanja</param>
        public TreeListNodeStates(ITreeFilterComponent treeListFilter, bool isThreeStateCheck)
        {
            this.TreeListNodeStatesConstructor(treeListFilter, isThreeStateCheck);
        }

        /// <summary>
        /// Node state constructor
        /// Initializes the treelist from the supplied source object to concrete object
        /// 
        /// </summary>
        /// <param name="treeListFilter">filter koji implementuje ITreeFilterComponent</param>
        public TreeListNodeStates(ITreeFilterComponent treeListFilter)
        {
            this.TreeListNodeStatesConstructor(treeListFilter, false);
        }

        public event EventHandler CheckedChanged;

        /// <summary>
        /// Proverava da li je neki cvor selektovan
        /// </summary>
        public bool IsAnyNodeChecked
        {
            get
            {
                // Stored states and the boxes of the loaded nodes are both counted. The box of a leaf
                // toggled through the handlers, or through CheckAll and UncheckAll, is not written to the dictionary.
                if ((this.nodesStates != null && this.nodesStates.Any(s => 
                    s.Value == NodeState.CheckedAll || s.Value == NodeState.CheckedChildrenNot || s.Value == NodeState.CheckedSomeChildrenChecked
                    || s.Value == NodeState.UncheckedSomeChildrenChecked || s.Value == NodeState.UncheckedAllChildrenChecked))
                    || this.HasCheckedNode(this.treeListFilter.FilterTree.Nodes))
                {
                    return true;
                }
                return false;
            }
        }

        public bool ChangeBackgroundAfterCheckNode
        {
            get
            {
                return this.changeBackgroundAfterCheckNode;
            }

            set
            {
                this.changeBackgroundAfterCheckNode = value;
            }
        }

        /// <summary>
        /// Da li klasa da obradjuje evente ili ih ignorise
        /// </summary>
        public bool HandleNodeEvents
        {
            get
            {
                return this.handleNodeEvents;
            }

            set
            {
                this.handleNodeEvents = value;
            }
        }

        /// <summary>
        /// Node state constructor
        /// </summary>
        /// <param name="treeListFilter">Treelist to initialize</param>
        /// <param name="isThreeStateCheck">Da li je treelist u 3 stanja za cekiranje - checked ind unchecked ili ne</param>
        public void TreeListNodeStatesConstructor(ITreeFilterComponent treeListFilter, bool isThreeStateCheck)
        {
            // When true, the simple cascading TreeList3 handlers are used. When false, the state
            // dictionary, the font styling and the expand copying are used.
            this.isNormalCheckStyle = isThreeStateCheck;
            this.treeListFilter = treeListFilter;
            // Calling this method again clears every stored state and subscribes all the handlers
            // a second time.
            this.nodesStates = new Dictionary<int, NodeState>();

            // Indeterminate must be allowed, otherwise the parent and Indeterminate assignments
            // below could not be shown. HandleNodeEvents still holds its initial true value at
            // this point.
            this.treeListFilter.FilterTree.OptionsView.ShowCheckBoxes = true;
            if (this.HandleNodeEvents)
            {
                this.treeListFilter.FilterTree.OptionsBehavior.AllowIndeterminateCheckState = true;
            }

            // NodeCellStyle is subscribed only in two-state mode, so three-state trees never get
            // the bold or italic fonts.
            if (!isNormalCheckStyle)
            {
                // Register event handlers.
                this.treeListFilter.FilterTree.BeforeCheckNode += TreeList_BeforeCheckNode;
                this.treeListFilter.FilterTree.AfterCheckNode += TreeList_AfterCheckNode;
                this.treeListFilter.FilterTree.NodeCellStyle += TreeList_NodeCellStyle;
                this.treeListFilter.FilterTree.AfterExpand += new NodeEventHandler(TreeList_AfterExpand);
            }
            else
            {
                // Register event handlers.
                this.treeListFilter.FilterTree.BeforeCheckNode += new CheckNodeEventHandler(TreeList3_BeforeCheckNode);
                this.treeListFilter.FilterTree.AfterCheckNode += new NodeEventHandler(TreeList3_AfterCheckNode);
                this.treeListFilter.FilterTree.AfterExpand += new NodeEventHandler(TreeList3_AfterExpand);
            }
        }

        /// <summary>
        /// Privremeno zaustavlja event handlere za promenu stanja check node-a, koji obukopljuju automatsku promenu stanja childrena i promenu stanja parenta
        /// Ovo se koristi prilikom toggling-a check stanja da se preveze optimizuje rad sa stablim
        /// </summary>
        public void LockCheckStateChangeEvents()
        {
            // This must be paired with UnlockCheckStateChangeEvents. An unlock without a lock
            // subscribes the handlers twice, and a doubled Before handler inverts the stored state
            // twice, giving no net change. NodeCellStyle and AfterExpand stay attached.
            if (!isNormalCheckStyle)
            {
                this.treeListFilter.FilterTree.BeforeCheckNode -= TreeList_BeforeCheckNode;
                this.treeListFilter.FilterTree.AfterCheckNode -= TreeList_AfterCheckNode;
            }
            else
            {
                this.treeListFilter.FilterTree.BeforeCheckNode -= TreeList3_BeforeCheckNode;
                this.treeListFilter.FilterTree.AfterCheckNode -= TreeList3_AfterCheckNode;
            }
        }

        /// <summary>
        /// Ponovo aktivira eventhandlere za promenu statanja promene state check node-a, koji obukopljuju automatsku promenu stanja childrena i promenu stanja parenta
        /// </summary>
        public void UnlockCheckStateChangeEvents()
        {
            if (!isNormalCheckStyle)
            {        
                this.treeListFilter.FilterTree.BeforeCheckNode += TreeList_BeforeCheckNode;
                this.treeListFilter.FilterTree.AfterCheckNode += TreeList_AfterCheckNode;
            }
            else
            {     
                this.treeListFilter.FilterTree.BeforeCheckNode += TreeList3_BeforeCheckNode;
                this.treeListFilter.FilterTree.AfterCheckNode += TreeList3_AfterCheckNode;
            }
        }

        /// <summary>
        /// Menja stanje node sa zadatim check stanjem
        /// </summary>
        public void ChangeNodeCheckState(TreeListNode node, CheckState checkState)
        {
            this.ChangeNodeCheckState(node, checkState, true);
        }

        /// <summary>
        /// Menja stanje node sa zadatim check stanjem
        /// </summary>
        public void ChangeNodeCheckState(TreeListNode node, CheckState checkState, bool raiseEvent)
        {
            if (node.CheckState != checkState)
            {
                if (raiseEvent)
                {
                    // For a node with children, the node's own half of the stored state is set to
                    // match the requested checkState, and the requested checkState is assigned.
                    // Nothing is stored when HandleNodeEvents is false.
                    if (this.isNormalCheckStyle)
                    {
                        node.CheckState = checkState;
                        this.TreeList3_AfterCheckNode(this, new NodeEventArgs(node));
                        return;
                    }

                    if (this.HandleNodeEvents && node.HasChildren
                        && (this.SetCheckBoxState(node) == CheckState.Checked) != (checkState == CheckState.Checked))
                    {
                        this.InvertCheckNodeState(node);
                    }

                    node.CheckState = checkState;
                    this.TreeList_AfterCheckNode(this, new NodeEventArgs(node));
                }
                else
                {
                    // Only the box changes here. The stored state, the ancestors and
                    // CheckedChanged are left untouched.
                    node.CheckState = checkState;
                }
            }
        }

        /// <summary>
        /// Selektuje sve cvorove pocev od zadatog cvora
        /// </summary>
        /// <param name="node">Pocetni node</param>
        public void CheckAll(TreeListNode node)
        {
            this.CheckAll(node, true);
        }

        /// <summary>
        /// Selektuje sve cvorove pocev od zadatog cvora
        /// </summary>
        /// <param name="node">Pocetni node</param>
        /// <param name="lockTreeUpdates">Da li treba zakljucati izmene u stablu</param>
        public void CheckAll(TreeListNode node, bool lockTreeUpdates)
        {
            // Nested calls pass false so that only the outermost call locks and redraws the tree.
            // The background recolor below runs in either case.
            if (lockTreeUpdates)
            {
                this.treeListFilter.FilterTree.BeginUpdate();
            }

            this.CheckAllNodes(node);

            if (lockTreeUpdates)
            {
                this.treeListFilter.FilterTree.EndUpdate();
                this.treeListFilter.FilterTree.Refresh();
            }

            if (this.treeListFilter != null && this.treeListFilter.FilterTree != null
                && this.treeListFilter.FilterTree is ObvetorTreeList && this.changeBackgroundAfterCheckNode)
            {
                (this.treeListFilter.FilterTree as ObvetorTreeList).SetBackgroundColorAfterCheckNodes();
            }
        }

        /// <summary>
        /// Deselektuje sve cvorove pocev od zadatog cvora
        /// </summary>
        /// <param name="node">Pocetni node</param>
        public void UncheckAll(TreeListNode node)
        {
            this.UncheckAll(node, true);   
        }

        /// <summary>
        /// Deselektuje sve cvorove pocev od zadatog cvora
        /// </summary>
        /// <param name="node">Pocetni node</param>
        /// <param name="lockTreeUpdates">Da li treba zakljucati izmene u stablu</param>
        public void UncheckAll(TreeListNode node, bool lockTreeUpdates)
        {
            if (lockTreeUpdates)
            {
                this.treeListFilter.FilterTree.BeginUpdate();
            }

            this.UncheckAllNodes(node);

            if (lockTreeUpdates)
            {
                this.treeListFilter.FilterTree.EndUpdate();
                this.treeListFilter.FilterTree.Refresh();
            }

            if (this.treeListFilter != null && this.treeListFilter.FilterTree != null
                && this.treeListFilter.FilterTree is ObvetorTreeList && this.changeBackgroundAfterCheckNode)
            {
                (this.treeListFilter.FilterTree as ObvetorTreeList).SetBackgroundColorAfterCheckNodes();
            }
        }

        /// <summary>
        /// Invertuje stanja cvorova pocev od zadatog cvora
        /// </summary>
        /// <param name="node">Pocetni node</param>
        public void InvertNodes(TreeListNode node)
        {
            this.InvertNodes(node, true);
        }

        /// <summary>
        /// Invertuje stanja cvorova pocev od zadatog cvora
        /// </summary>
        /// <param name="node">Pocetni node</param>
        /// <param name="lockTreeUpdates">Da li treba zakljucati izmene u stablu</param>
        public void InvertNodes(TreeListNode node, bool lockTreeUpdates)
        {
            if (lockTreeUpdates)
            {
                this.treeListFilter.FilterTree.BeginUpdate();
            }

            this.InvertAllNodes(node);
            
            if (lockTreeUpdates)
            {
                this.treeListFilter.FilterTree.EndUpdate();
                this.treeListFilter.FilterTree.Refresh();
            }

            if (this.treeListFilter != null && this.treeListFilter.FilterTree != null
                && this.treeListFilter.FilterTree is ObvetorTreeList && this.changeBackgroundAfterCheckNode)
            {
                (this.treeListFilter.FilterTree as ObvetorTreeList).SetBackgroundColorAfterCheckNodes();
            }
        }

        /// <summary>
        /// Dobavlja stanje node-a za zadati node Id
        /// </summary>
        /// <param name="nodeId">Node Id</param>
        /// <returns>Stanje node-a</returns>
        public NodeState GetNodeState(int nodeId)
        {
            NodeState getNodeState = this.defaultState;

            // On a miss, TryGetValue resets the out variable to default(NodeState). The unseen id
            // is then stored with that value, so this getter also inserts entries.
            if (!this.nodesStates.TryGetValue(nodeId, out getNodeState))
            {
                // Ukoliko ne postoji node sa datim id-em u rečniku.
                this.SetNodeState(nodeId, getNodeState);
            }

            return getNodeState;
        }

        /// <summary>
        /// Podešava novo stanje node-a
        /// </summary>
        /// <param name="nodeId">Node Id</param>
        /// <param name="state">Novo stanje</param>
        public void SetNodeState(int nodeId, NodeState state)
        {
            if (this.nodesStates.ContainsKey(nodeId))
            {
                this.nodesStates[nodeId] = state;
            }
            else
            {
                this.nodesStates.Add(nodeId, state);
            }
        }

        /// <summary>
        /// Рекурзивнo Ažurira stanje node-a i node-ova roditelja u zavisnosti od svih stanja node-ova dece svog roditelja.
        /// </summary>
        /// <param name="rootNode">Osnovni node od koga se punjenje vrši</param>
        public void UpdateNodesState(TreeListNode rootNode)
        {
            if (rootNode.Nodes != null && rootNode.Nodes.Count > 0)
            {
                foreach (TreeListNode child in rootNode.Nodes)
                {
                    this.UpdateNodesState(child);
                }
            }
            else
            {
                this.UpdateParentNodeState(rootNode);
            }
        }

        /// <summary>
        /// Ažurira stanje parent node-a na osnovu trenutnog node-a i njegovih "urodjenika".
        /// </summary>
        /// <param name="currentNode">Trenutni node za koji se vrši ažuriranje svih roditelja.</param>
        public void UpdateParentNodeState(TreeListNode currentNode)
        {
            if (currentNode.ParentNode != null)
            {
                var allChecked = true;
                var allUnchecked = true;
                foreach (TreeListNode item in currentNode.ParentNode.Nodes)
                {
                    if (item.CheckState == CheckState.Unchecked)
                    {
                        allChecked = false;
                    }
                    else if (item.CheckState == CheckState.Checked)
                    {
                        allUnchecked = false;
                    }
                    else if (item.CheckState == CheckState.Indeterminate)
                    {
                        // An Indeterminate child clears both flags, so the parent becomes
                        // Indeterminate.
                        allUnchecked = false;
                        allChecked = false;
                    }
                }

                if (allChecked)
                {
                    currentNode.ParentNode.CheckState = CheckState.Checked;
                }
                else
                    if (!allChecked && !allUnchecked)
                    {
                        currentNode.ParentNode.CheckState = CheckState.Indeterminate;
                    }
                    else
                        if (allUnchecked)
                        {
                            currentNode.ParentNode.CheckState = CheckState.Unchecked;
                        }

                this.UpdateParentNodeState(currentNode.ParentNode);
            }
        }

        /// <summary>
        /// Izracunava stanje za zadati node na osnovu stanja u dictionary-ju i postojanja childrena
        /// </summary>
        /// <param name="node">Node za koji se dobijaju stanja</param>
        public void SetNodeCheckState(TreeListNode node)
        {
            // These helpers return false for a node whose child collection is empty. A checked
            // node then becomes CheckedAll, and an unchecked one becomes
            // UncheckedAllChildrenChecked.
            bool checkedChildren = this.HasCheckedChildren(node);
            bool userncheckedChildren = this.HasUncheckedChildren(node);


            NodeState currentNodeState = this.GetNodeState(node.Id);
            NodeState newState = this.defaultState;
            // The node's own half (Checked or Unchecked) is kept, and only the children half is
            // recomputed. For example, a CheckedAll node with three leaf children, one of them
            // unchecked, becomes CheckedSomeChildrenChecked.
            switch (currentNodeState)
            {
                case NodeState.CheckedChildrenNot:
                case NodeState.CheckedSomeChildrenChecked:
                case NodeState.CheckedAll:
                    if (!userncheckedChildren)
                    {
                        newState = NodeState.CheckedAll;
                    }
                    else if (!checkedChildren)
                    {
                        newState = NodeState.CheckedChildrenNot;
                    }
                    else
                    {
                        newState = NodeState.CheckedSomeChildrenChecked;
                    }
                    break;
                case NodeState.UncheckedAll:
                case NodeState.UncheckedSomeChildrenChecked:
                case NodeState.UncheckedAllChildrenChecked:
                    if (!userncheckedChildren)
                    {
                        newState = NodeState.UncheckedAllChildrenChecked;
                    }
                    else if (!checkedChildren)
                    {
                        newState = NodeState.UncheckedAll;
                    }
                    else
                    {
                        newState = NodeState.UncheckedSomeChildrenChecked;
                    }
                    break;
            }

            this.SetNodeState(node.Id, newState);
        }

        /// <summary>
        /// Recursivly check all the nodes below the supplied node (include the node)
        /// </summary>
        /// <param name="node">Node to begin the checking</param>
        private void CheckAllNodes(TreeListNode node)
        {
            if (node == null)
            {
                return;
            }

            // The node is marked before its children are processed. Each child's SetParents call
            // then recomputes this node, and after the last child it settles on CheckedAll.
            if (node.HasChildren)
            {
                this.SetNodeState(node.Id, NodeState.CheckedAll);
                node.CheckState = this.SetCheckBoxState(node);
            }
            else
            {
                node.CheckState = CheckState.Checked;
            }

            // Check parent nodes to update state.
            this.SetParents(node);

            // Recursive processing of the child nodes.
            for (int i = 0; i < node.Nodes.Count; ++i)
            {
                this.CheckAllNodes(node.Nodes[i]);
            }
        }

        /// <summary>
        /// Recursivly uncheck all the nodes below the supplied node (include the node)
        /// </summary>
        /// <param name="node">Node to begin the checking</param>
        private void UncheckAllNodes(TreeListNode node)
        {
            if (node == null)
            {
                return;
            }

            if (node.HasChildren)
            {
                this.SetNodeState(node.Id, NodeState.UncheckedAll);
                node.CheckState = this.SetCheckBoxState(node);
            }
            else
            {
                node.CheckState = CheckState.Unchecked;
            }

            // Check parent nodes to update state.
            this.SetParents(node);

            // Recursive processing of the child nodes.
            for (int i = 0; i < node.Nodes.Count; ++i)
            {
                this.UncheckAllNodes(node.Nodes[i]);
            }
        }

        /// <summary>
        /// Recursivly inverts the check staus of all the nodes below the supplied node (include the node)
        /// </summary>
        /// <param name="node">Node to begin the checking</param>
        private void InvertAllNodes(TreeListNode node)
        {
            if (node == null)
            {
                return;
            }

            if (node.HasChildren)
            {
                // HasChildren can be true while Nodes is still empty, for nodes whose children
                // have not been loaded yet.
                if (node.Nodes.Count > 0)
                {
                    // When the children are loaded, only the node's own half is flipped here. Each
                    // child is inverted by the recursion below, and its SetParents call recomputes
                    // this node's children half afterwards.
                    this.InvertCheckNodeState(node);
                    node.CheckState = this.SetCheckBoxState(node);
                }
                else
                {
                    // When the children are not loaded yet, no recursion will reach them, so the
                    // children half is inverted here as well. For example, CheckedAll becomes
                    // UncheckedAll, while InvertCheckNodeState would give
                    // UncheckedAllChildrenChecked.
                    NodeState nodeState = this.defaultState;

                    switch (this.GetNodeState(node.Id))
                    {
                        case NodeState.CheckedAll:
                            nodeState = NodeState.UncheckedAll;
                            break;
                        case NodeState.CheckedChildrenNot:
                            nodeState = NodeState.UncheckedAllChildrenChecked;
                            break;
                        case NodeState.CheckedSomeChildrenChecked:
                            nodeState = NodeState.UncheckedSomeChildrenChecked;
                            break;
                        case NodeState.UncheckedAll:
                            nodeState = NodeState.CheckedAll;
                            break;
                        case NodeState.UncheckedSomeChildrenChecked:
                            nodeState = NodeState.CheckedSomeChildrenChecked;
                            break;
                        case NodeState.UncheckedAllChildrenChecked:
                            nodeState = NodeState.CheckedChildrenNot;
                            break;
                    }

                    this.SetNodeState(node.Id, nodeState);
                    node.CheckState = this.SetCheckBoxState(node);
                }
            }
            else
            {
                // An Indeterminate leaf becomes Checked.
                CheckState checkState = node.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
                node.CheckState = checkState;
            }

            // Check parent nodes to update state.
            this.SetParents(node);

            // Recursive processing of the child nodes.
            for (int i = 0; i < node.Nodes.Count; ++i)
            {
                this.InvertAllNodes(node.Nodes[i]);
            }
        }

        /// <summary>
        /// Invertuje stanje node na trenutno upisano u dictionary-ju
        /// </summary>
        /// <param name="node">Node kome se invertuje stanje</param>
        private void InvertCheckNodeState(TreeListNode node)
        {
            NodeState nodeState = this.defaultState;
            switch (this.GetNodeState(node.Id))
            {
                case NodeState.CheckedAll:
                    nodeState = NodeState.UncheckedAllChildrenChecked;
                    break;
                case NodeState.CheckedChildrenNot:
                    nodeState = NodeState.UncheckedAll;
                    break;
                case NodeState.CheckedSomeChildrenChecked:
                    nodeState = NodeState.UncheckedSomeChildrenChecked;
                    break;
                case NodeState.UncheckedAll:
                    nodeState = NodeState.CheckedChildrenNot;
                    break;
                case NodeState.UncheckedSomeChildrenChecked:
                    nodeState = NodeState.CheckedSomeChildrenChecked;
                    break;
                case NodeState.UncheckedAllChildrenChecked:
                    nodeState = NodeState.CheckedAll;
                    break;
            }

            this.SetNodeState(node.Id, nodeState);
        }

        /// <summary>
        /// Proverava da li treba dati node ima unchecked children
        /// </summary>
        /// <param name="node">node za koji se proverava da li sadrzi cekirane childre</param>
        /// <returns>true ako sadrzi unchecked children, false za sve checked</returns>
        private bool HasUncheckedChildren(TreeListNode node)
        {
            bool hasUncheckedChildren = false;

            // Provera da li neki node ima unchecked children.
            for (int i = 0; i < node.Nodes.Count; ++i)
            {
                // A child with children counts as fully checked only when its stored state is
                // CheckedAll. A leaf is judged by its box instead.
                if (node.Nodes[i].HasChildren)
                {
                    // Ukoliko node ima childrene.
                    if (this.GetNodeState(node.Nodes[i].Id) == NodeState.CheckedAll)
                    {
                        // Ako je dete cekirano sa svim dzecom, a treba utvrditi stanje svih je cekirano.
                        continue;
                    }
                    else
                    {
                        // Sva ostala stanja deteta znače da i node ima unchecked stanje.
                        hasUncheckedChildren = true;
                        break;
                    }
                }
                else
                {
                    if (node.Nodes[i].CheckState != CheckState.Checked)
                    {
                        // Ukoliko dete za koje nema dece nije cekirano, ceo node nece biti cekiran.
                        hasUncheckedChildren = true;
                        break;
                    }
                }
            }

            return hasUncheckedChildren;
        }

        /// <summary>
        /// Proverava da li dati node ima checked children
        /// </summary>
        /// <param name="node">node za koji se proverava da li sadrzi cekirane childre</param>
        /// <returns>true ako sadrzi cekirane children</returns>
        private bool HasCheckedChildren(TreeListNode node)
        {
            bool hasCheckedChildren = false;

            // Provera da li neki node ima cekiranu decu.
            for (int i = 0; i < node.Nodes.Count; ++i)
            {
                // Any stored state other than UncheckedAll counts as checked, including
                // UncheckedSomeChildrenChecked, because that state has checked descendants. A leaf
                // counts only when its box is Checked.
                if (node.Nodes[i].HasChildren)
                {
                    // Ukoliko node ima childrene.
                    if (this.GetNodeState(node.Nodes[i].Id) == NodeState.UncheckedAll)
                    {
                        // Ako dete nije cekirano, nastavi sa proverom ostalih dece.
                        continue;
                    }
                    else
                    {
                        // Sva ostala stanja deteta znače da i node ima checked stanje.
                        hasCheckedChildren = true;
                        break;
                    }
                }
                else
                {
                    // List is checked when it have one or more checked children
                    if (node.Nodes[i].CheckState == CheckState.Checked)
                    {
                        hasCheckedChildren = true;
                        break;
                    }
                }
            }

            return hasCheckedChildren;
        }

        /// <summary>
        /// Proverava da li je neki ucitani cvor cekiran ili neodredjen
        /// </summary>
        private bool HasCheckedNode(TreeListNodes nodes)
        {
            foreach (TreeListNode node in nodes)
            {
                if (node.CheckState != CheckState.Unchecked || this.HasCheckedNode(node.Nodes))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Postavlja novo check stanje za supleid node paret
        /// </summary>
        /// <param name="node">Node od koga se racuna stablo</param>
        private void SetParents(TreeListNode node)
        {
            // Setting all parents to calculated state
            for (TreeListNode parent = node.ParentNode; parent != null; parent = parent.ParentNode)
            {
                // Setting the new calculated states to the parents
                this.SetNodeCheckState(parent);
                parent.CheckState = this.SetCheckBoxState(parent);
            }
        }

        /// <summary>
        /// Zadaje novi stil fonta na osnovu dosupnog stanja node-a u dictionary-ju
        /// </summary>
        /// <param name="node">Node za koji se računa stanje</param>
        /// <param name="baseFont">Font nad kojim se vrše reveniranje node fontova u zavisnosti od predstavljenog stanja</param>
        private Font SetFontStyle(TreeListNode node, Font baseFont)
        {
            Font newFont = this.GetStyleFont(baseFont, FontStyle.Regular);

            // Izračunavanje stanja total checked
            if (!this.isNormalCheckStyle)
            {
                // Logika za checkbox stavke
                if (!node.HasChildren)
                {
                    newFont = this.GetStyleFont(baseFont, FontStyle.Regular);
                }
                else
                {
                    // Bold means the node and all its children are checked. Italic means the node
                    // is checked with only some children. Every other state, and every leaf, stays
                    // regular.
                    switch (this.GetNodeState(node.Id))
                    {
                        case NodeState.CheckedSomeChildrenChecked:
                            newFont = this.GetStyleFont(baseFont, FontStyle.Italic);
                            break;
                        case NodeState.CheckedAll:
                            newFont = this.GetStyleFont(baseFont, FontStyle.Bold);
                            break;
                        default:
                            newFont = this.GetStyleFont(baseFont, FontStyle.Regular);
                            break;
                    }
                }
            }

            return newFont;
        }

        /// <summary>
        /// Gives the font of the given style made from the base font, making it only on the first request.
        /// </summary>
        private Font GetStyleFont(Font baseFont, FontStyle style)
        {
            Font font;
            Tuple<Font, FontStyle> key = Tuple.Create(baseFont, style);
            if (!this.styleFonts.TryGetValue(key, out font))
            {
                font = new Font(baseFont, style);
                this.styleFonts.Add(key, font);
            }
            return font;
        }

        /// <summary>
        /// Postavlja novi znak u check box
        /// </summary>
        /// <param name="node">Node na kome se postavlja novi znak</param>
        private CheckState SetCheckBoxState(TreeListNode node)
        {
            // Setting the check mark sign based on node state
            CheckState checkState;
            // The box reflects the node's own half, and the font reflects the children. So
            // Unchecked means nothing is selected, Indeterminate means the node is off but some or
            // all children are on, and any Checked* state shows Checked.
            switch (this.GetNodeState(node.Id))
            {
                case NodeState.UncheckedAll:
                    checkState = CheckState.Unchecked;
                    break;
                case NodeState.UncheckedSomeChildrenChecked:
                case NodeState.UncheckedAllChildrenChecked:
                    checkState = CheckState.Indeterminate;
                    break;
                default:
                    checkState = CheckState.Checked;
                    break;
            }

            return checkState;
        }

        /// <summary>
        /// The font is chosen on every style request from the stored state, so state changes show
        /// on the next repaint.
        /// </summary>
        private void TreeList_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if (this.HandleNodeEvents)
            {
                e.Appearance.Font = this.SetFontStyle(e.Node, e.Appearance.Font);
            }
        }

        /// <summary>
        /// The library's default toggle is replaced here. For a node with children, only the node's
        /// own half of the stored state is flipped, and the box is derived from the result. For
        /// example, UncheckedAll becomes CheckedChildrenNot and shows Checked, while CheckedAll
        /// becomes UncheckedAllChildrenChecked and shows Indeterminate. A leaf simply alternates,
        /// and an Indeterminate leaf becomes Checked.
        /// </summary>
        private void TreeList_BeforeCheckNode(object sender, CheckNodeEventArgs e)
        {
            if (this.HandleNodeEvents)
            {
                if (e.Node.HasChildren)
                {
                    this.InvertCheckNodeState(e.Node);
                    e.State = this.SetCheckBoxState(e.Node);
                }
                else
                {
                    CheckState checkState = e.Node.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;                    
                    e.State = checkState;
                }
            }
        }

        /// <summary>
        /// In two-state mode a check changes only the node itself (children are left as they are),
        /// and then every ancestor's stored state and box are recomputed from its children.
        /// </summary>
        private void TreeList_AfterCheckNode(object sender, NodeEventArgs e)
        {
            if (this.HandleNodeEvents)
            {
                this.SetParents(e.Node);

                if (CheckedChanged != null)
                {
                    CheckedChanged(this, EventArgs.Empty);
                }

                if (this.treeListFilter != null && this.treeListFilter.FilterTree != null
                    && this.treeListFilter.FilterTree is ObvetorTreeList && this.changeBackgroundAfterCheckNode)
                {
                    (this.treeListFilter.FilterTree as ObvetorTreeList).SetBackgroundColorAfterCheckNodes();
                }
            }
        }

        /// <summary>
        /// The node id is added to ExpandedNodesIds on every path through this handler, so the OU
        /// copy runs at most once per node.
        /// </summary>
        private void TreeList_AfterExpand(object sender, NodeEventArgs e)
        {
            if (HandleNodeEvents)
            {
                // Posebna manipulacija stanjima u slucaju ukljucivanja ou filtera sa projektima
                if (this.treeListFilter is OUTreeListFilterBlock &&
                    (this.treeListFilter as OUTreeListFilterBlock).Settings != null &&
                    !this.treeListFilter.ExpandedNodesIds.Contains(e.Node.Id))
                {
                    OUTreeListFilterBlock.OUTreeListFilterBlockSettings settings = (this.treeListFilter as OUTreeListFilterBlock).Settings;

                    // ovaj deo je potrebno jer kada se ukljuce projekti informacije o cekirnosti stanja se ne nalaze u dict-u vec samo u OU dictionaryu
                    // kada se vrsi expand prvi put npr kod "Sve" node-a onda se updatuja dict sa info iz OU dict-a
                    // jer OU nemaju ovu informaciju dok projektii imaju ovu informaciju pa ovde ubacujemo ovu bitnu informaciju koja se nalazi u OU dict-u

                    // opet je bitno napomenuti da ovde nema potrebe za singleselection jer je to implementirano u adddRemove filteru
                    NodeState newState = this.GetNodeState(e.Node.Id);

                    // The children of these states are left as they are. The node is still
                    // recorded as expanded, so this copy is not attempted again.
                    if (newState == NodeState.UncheckedAll || newState == NodeState.CheckedChildrenNot)
                    {
                        if (!this.treeListFilter.ExpandedNodesIds.Contains(e.Node.Id))
                        {
                            this.treeListFilter.ExpandedNodesIds.Add(e.Node.Id);
                        }
                        return;
                    }

                    int brojacCekiranihDece = 0;
                    bool AllChildrenChecked = true;
                    foreach (TreeListNode child in e.Node.Nodes)
                    {
                        // This requires every child's Tag to be an OrganizationUnit, because
                        // entity.Id is read without a null check.
                        OrganizationUnit entity = child.Tag as OrganizationUnit;
                        if (settings.OUNodesStates.ContainsKey(entity.Id))
                        {
                            NodeState nodeState = settings.OUNodesStates[entity.Id];

                            // In net effect, a child with children keeps AllChildrenChecked only
                            // when it is CheckedAll, and a leaf keeps it only when it is
                            // CheckedChildrenNot. Children missing from settings.OUNodesStates
                            // affect neither the flag nor the counter.
                            if ((child.HasChildren && nodeState != NodeState.CheckedAll && nodeState != NodeState.UncheckedAllChildrenChecked) ||
                                (!child.HasChildren && nodeState != NodeState.CheckedChildrenNot))
                            {
                                AllChildrenChecked = false;
                            }

                            CheckState check = CheckState.Checked;
                            switch (nodeState)
                            {
                                case NodeState.UncheckedSomeChildrenChecked:
                                case NodeState.UncheckedAllChildrenChecked:
                                    check = CheckState.Indeterminate;
                                    AllChildrenChecked = false;
                                    break;

                                case NodeState.UncheckedAll:
                                    check = CheckState.Unchecked;
                                    AllChildrenChecked = false;
                                    break;

                                default:
                                    check = CheckState.Checked;
                                    brojacCekiranihDece++;
                                    break;
                            }

                            // bez podizanja eventa, da se izbegne object rezolucija
                            this.ChangeNodeCheckState(child, check, false);
                            this.SetNodeState(child.Id, nodeState);
                        }
                        else
                        {
                            // Dete nije u dictionary u OU filteru, a roditelj je cekiran sa svom decom
                            if (newState == NodeState.CheckedAll || newState == NodeState.UncheckedAllChildrenChecked)
                            {
                                // bez podizanja eventa, jer neinicijalizovan node nema child node-ove
                                this.ChangeNodeCheckState(child, CheckState.Checked, false);
                                this.SetNodeState(child.Id, NodeState.CheckedAll);
                            }
                        }
                    }

                    // izracunavanje novog stanja
                    if (e.Node.CheckState == CheckState.Checked)
                    {
                        if (AllChildrenChecked)
                        {
                            this.SetNodeState(e.Node.Id, NodeState.CheckedAll);
                        }
                        else if (brojacCekiranihDece == 0)
                        {
                            this.SetNodeState(e.Node.Id, NodeState.CheckedChildrenNot);
                        }
                        else
                        {
                            this.SetNodeState(e.Node.Id, NodeState.CheckedSomeChildrenChecked);
                        }
                    }
                    else if (e.Node.CheckState == CheckState.Unchecked)
                    {
                        if (AllChildrenChecked)
                        {
                            this.SetNodeState(e.Node.Id, NodeState.UncheckedAllChildrenChecked);
                        }
                        else if (brojacCekiranihDece == 0)
                        {
                            this.SetNodeState(e.Node.Id, NodeState.UncheckedAll);
                        }
                        else
                        {
                            this.SetNodeState(e.Node.Id, NodeState.UncheckedSomeChildrenChecked);
                        }
                    }
                }
                else if (e.Node.HasChildren)
                {
                    NodeState newState = this.GetNodeState(e.Node.Id);

                    if (newState == NodeState.CheckedAll)
                    {
                        this.treeListFilter.FilterTree.BeginUpdate();

                        for (int i = 0; i < e.Node.Nodes.Count; i++)
                        {
                            // Passing false here makes the surrounding BeginUpdate/EndUpdate the
                            // only update lock. The background recolor still runs once per child.
                            this.CheckAll(e.Node.Nodes[i], false);
                        }

                        this.treeListFilter.FilterTree.EndUpdate();
                        this.treeListFilter.FilterTree.Refresh();
                    }
                    else if (newState == NodeState.UncheckedAll)
                    {
                        this.treeListFilter.FilterTree.BeginUpdate();

                        for (int i = 0; i < e.Node.Nodes.Count; i++)
                        {
                            this.UncheckAll(e.Node.Nodes[i], false);
                        }

                        this.treeListFilter.FilterTree.EndUpdate();
                        this.treeListFilter.FilterTree.Refresh();
                    }
                    else if (newState == NodeState.CheckedChildrenNot && this.isNormalCheckStyle == false)
                    {
                        this.treeListFilter.FilterTree.BeginUpdate();

                        for (int i = 0; i < e.Node.Nodes.Count; i++)
                        {
                            this.UncheckAll(e.Node.Nodes[i], false);
                        }

                        this.treeListFilter.FilterTree.EndUpdate();
                        this.treeListFilter.FilterTree.Refresh();
                    }
                    else if (newState == NodeState.UncheckedAllChildrenChecked && this.isNormalCheckStyle == false)
                    {
                        this.treeListFilter.FilterTree.BeginUpdate();

                        for (int i = 0; i < e.Node.Nodes.Count; i++)
                        {
                            this.CheckAll(e.Node.Nodes[i], false);
                        }

                        this.treeListFilter.FilterTree.EndUpdate();
                        this.treeListFilter.FilterTree.Refresh();
                    }
                }

                if (!this.treeListFilter.ExpandedNodesIds.Contains(e.Node.Id))
                {
                    this.treeListFilter.ExpandedNodesIds.Add(e.Node.Id);
                }
            }
        }

        private void TreeList3_AfterExpand(object sender, NodeEventArgs e)
        {
            if (HandleNodeEvents)
            {
                // On every expansion, a Checked or Unchecked parent is copied to all its loaded
                // descendants. An Indeterminate parent keeps the children it has.
                if (e.Node.CheckState != CheckState.Indeterminate)
                {
                    this.treeListFilter.FilterTree.BeginUpdate();

                    this.SetCheckedChildNodes(e.Node, e.Node.CheckState);

                    this.treeListFilter.FilterTree.EndUpdate();
                    this.treeListFilter.FilterTree.Refresh();
                }
            }
        }

        private void TreeList3_BeforeCheckNode(object sender, CheckNodeEventArgs e)
        {
            if (HandleNodeEvents)
            {
                // In three-state mode an Indeterminate box becomes Checked on click, and a Checked
                // box becomes Unchecked.
                e.State = e.PrevState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
            }
        }

        private void TreeList3_AfterCheckNode(object sender, NodeEventArgs e)
        {
            if (HandleNodeEvents)
            {
                // Children are pushed first so that the parent computation sees the new states of
                // this node's siblings' subtree.
                this.SetCheckedChildNodes(e.Node, e.Node.CheckState);
                this.SetCheckedParentNodes(e.Node, e.Node.CheckState);

                if (CheckedChanged != null)
                {
                    CheckedChanged(this, EventArgs.Empty);
                }

                if (this.treeListFilter != null && this.treeListFilter.FilterTree != null
                    && this.treeListFilter.FilterTree is ObvetorTreeList && this.changeBackgroundAfterCheckNode)
                {
                    (this.treeListFilter.FilterTree as ObvetorTreeList).SetBackgroundColorAfterCheckNodes();
                }
            }
        }

        /// <summary>
        /// This covers all loaded descendants, not just the direct children.
        /// </summary>
        private void SetCheckedChildNodes(TreeListNode node, CheckState check)
        {
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                 node.Nodes[i].CheckState = check;
                 SetCheckedChildNodes(node.Nodes[i], check);
            }
        }

        /// <summary>
        /// The parent gets check when all of its children equal it, and Indeterminate otherwise.
        /// The recursion passes the original check, not the parent's new state. For example, after
        /// checking a leaf that has an unchecked sibling, the parent becomes Indeterminate, and
        /// then the grandparent also becomes Indeterminate because that parent differs from
        /// Checked.
        /// </summary>
        private void SetCheckedParentNodes(TreeListNode node, CheckState check)
        {
            if (node.ParentNode != null)
            {
                bool b = false;
                for (int i = 0; i < node.ParentNode.Nodes.Count; i++)
                {
                    CheckState state = node.ParentNode.Nodes[i].CheckState;
                    if (!check.Equals(state))
                    {
                        // This only ever sets b to true, because of the break that follows.
                        b = !b;
                        break;
                    }
                }
                node.ParentNode.CheckState = b ? CheckState.Indeterminate : check;
                SetCheckedParentNodes(node.ParentNode, check);
            }
        }
    }
}
