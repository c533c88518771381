/*
 * A DevExpress TreeList subclass that can postpone its focused-node-changed notification through a
 * WinForms timer, so that a burst of focus moves raises a single event. ExpandAll, CollapseAll,
 * UpdateDataSource and the two-argument SetFocusedNode instead raise it at once by setting
 * immediateEvent around the base call. RaiseFocusedNodeChanged and the timer's tick handler share
 * the timer, that flag and the timer's Tag, which holds the pending old and new nodes. The class
 * also tints the row and empty-area backgrounds while any node is checked, finds nodes by Tag
 * through a node-iterator operation, and adds Left/Right key navigation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using Obvetor.ObraTix.GUIFramework.FilterBlocks;

namespace Obvetor.ObraTix.GUIFramework.Controls
{
    public class ObvetorTreeList : TreeList
    {
        #region class TreeListOperationFindNodeByTag
        /// <summary>
        /// Iterator operation that records the first visited node whose Tag equals the searched
        /// tag. A null Tag matches only a null search tag.
        /// </summary>
        private class TreeListOperationFindNodeByTag : TreeListOperation
        {
            // Fields
            private TreeListNode node;
            private object tag;

            // Methods
            public TreeListOperationFindNodeByTag(object tag)
            {
                this.tag = tag;
                this.node = null;
            }

            // Properties
            public TreeListNode Node
            {
                get
                {
                    return this.node;
                }
            }

            // Methods
            public override void Execute(TreeListNode node)
            {
                // Equals is called on the node's Tag, so a node with a non-null Tag never matches
                // a null search tag.
                if (((node.Tag == null) && (this.tag == null)) || ((node.Tag != null) && node.Tag.Equals(this.tag)))
                {
                    this.node = node;
                }
            }


            /// <summary>
            /// Returning false once a node is stored ends the walk, so later nodes with an equal
            /// Tag are never considered.
            /// </summary>
            public override bool CanContinueIteration(TreeListNode node)
            {
                return (this.node == null);
            }
        }
        #endregion
        #region class TimerTag
        /// <summary>
        /// Carries the old and new nodes of a deferred focus change until the timer fires.
        /// </summary>
        private class TimerTag
        {
            // Fields
            DevExpress.XtraTreeList.Nodes.TreeListNode oldNode;
            DevExpress.XtraTreeList.Nodes.TreeListNode newNode;


            // Methods
            public TimerTag(DevExpress.XtraTreeList.Nodes.TreeListNode oldNode, DevExpress.XtraTreeList.Nodes.TreeListNode newNode)
            {
                this.oldNode = oldNode;
                this.newNode = newNode;
            }


            // Properties
            public DevExpress.XtraTreeList.Nodes.TreeListNode OldNode
            {
                get
                {
                    return oldNode;
                }
            }

            public DevExpress.XtraTreeList.Nodes.TreeListNode NewNode
            {
                get
                {
                    return newNode;
                }
            }
        }
        #endregion


        // Fields
        private bool immediateEvent = false;

        /// <summary>
        /// Debounce timer: each deferred focus change restarts it, and its Tag holds the pending
        /// TimerTag.
        /// </summary>
        private System.Windows.Forms.Timer changeTimer = new Timer();

        private Color backgroundColorAfterCheckNode = Color.PeachPuff;
        private bool changeBackgroundAfterCheckNode = false;

        private System.ComponentModel.IContainer components = null;


        // Methods

        public ObvetorTreeList()
            : base()
        {
            InitializeComponent();

            // RaiseFocusedNodeChanged treats an interval of exactly 1 as no delay, so events stay
            // synchronous until NodeChangeDelay is set to another value.
            changeTimer.Interval = 1;
            changeTimer.Enabled = false;
            changeTimer.Tick += new EventHandler(NotifyAfterSelectingNode);
        }

        /// <summary>
        /// Same setup as the default constructor, after the control is added to the given
        /// container.
        /// </summary>
        public ObvetorTreeList(System.ComponentModel.IContainer container)
            : base()
        {
            container.Add(this);

            InitializeComponent();

            changeTimer.Interval = 1;
            changeTimer.Enabled = false;
            changeTimer.Tick += new EventHandler(NotifyAfterSelectingNode);
        }


        /// <summary>
        /// The timer interval in milliseconds. A value of 1 raises focus events immediately, and
        /// any larger value defers them by that many milliseconds. The timer rejects values below
        /// 1.
        /// </summary>
        public int NodeChangeDelay
        {
            get
            {
                return changeTimer.Interval;
            }
            set
            {
                changeTimer.Interval = value;
            }
        }
        public bool ChangeBackgroundAfterCheckNode
        {
            get
            {
                return changeBackgroundAfterCheckNode;
            }
            set
            {
                changeBackgroundAfterCheckNode = value;
            }
        }
        public Color BackgroundColorAfterCheckNode
        {
            get
            {
                return this.backgroundColorAfterCheckNode;
            }
            set
            {
                backgroundColorAfterCheckNode = value;
            }
        }
        /// <summary>
        /// True if any node at any depth is checked or indeterminate. The top level is checked here
        /// and deeper levels through IsAnyChildNodeChecked; an empty tree gives false.
        /// </summary>
        public bool IsAnyNodeChecked
        {
            get
            {
                foreach (TreeListNode child in this.Nodes)
                    if (child.Checked || child.CheckState == CheckState.Checked || child.CheckState == CheckState.Indeterminate || IsAnyChildNodeChecked(child))
                        return true;

                return false;
            }
        }


        /// <summary>
        /// Disabling the timer first drops any deferred notification still pending; that
        /// notification is never raised. With forceImmediateEvent true, the change caused by the
        /// base call is raised synchronously. The flag is then cleared and the node is also marked
        /// selected.
        /// </summary>
        public int SetFocusedNode(TreeListNode node, bool forceImmediateEvent)
        {
            this.changeTimer.Enabled = false;
            immediateEvent = forceImmediateEvent;

            int result = base.SetFocusedNode(node);

            if (node != null)
                node.Selected = true;

            immediateEvent = false;

            return result;
        }

        public void SetBackgroundColorAfterCheckNodes()
        {
            SetBackgroundColorAfterCheckNodes(true);
        }

        /// <summary>
        /// While any node is checked, both the row and empty-area appearances use the configured
        /// color; otherwise both are reset to their defaults. When markGroupsAndTabs is true, this
        /// tree is then passed to AbstractFilterBlock.MarkGroupsAndTabs.
        /// </summary>
        public void SetBackgroundColorAfterCheckNodes(bool markGroupsAndTabs)
        {
            if (IsAnyNodeChecked)
            {
                this.Appearance.Empty.Options.UseBackColor = true;
                this.Appearance.Empty.BackColor = backgroundColorAfterCheckNode;

                this.Appearance.Row.Options.UseBackColor = true;
                this.Appearance.Row.BackColor = backgroundColorAfterCheckNode;
            }
            else
            {
                this.Appearance.Empty.Reset();
                this.Appearance.Row.Reset();
            }

            if (markGroupsAndTabs)
            {
                AbstractFilterBlock.MarkGroupsAndTabs(this);
            }
        }

        /// <summary>
        /// Focus changes caused by expanding are raised at once rather than through the timer.
        /// </summary>
        public override void ExpandAll()
        {
            immediateEvent = true;

            base.ExpandAll();
            immediateEvent = false;
        }

        public override void CollapseAll()
        {
            immediateEvent = true;

            base.CollapseAll();
            immediateEvent = false;
        }

        /// <summary>
        /// Walks every node through NodesIterator and returns the first one with a matching Tag, or
        /// null when there is none.
        /// </summary>
        public virtual DevExpress.XtraTreeList.Nodes.TreeListNode FindNodeByTag(object tag)
        {
            TreeListOperationFindNodeByTag operation = new TreeListOperationFindNodeByTag(tag);
            base.NodesIterator.DoOperation(operation);

            return operation.Node;
        }


        protected override void RaiseFocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode oldNode, DevExpress.XtraTreeList.Nodes.TreeListNode newNode)
        {
            // Example: with NodeChangeDelay at 300 and three focus moves within 300 ms, each call
            // restarts the timer and replaces its Tag. One event then fires 300 ms after the last
            // move, carrying that move's old and new nodes.
            if (immediateEvent || this.changeTimer.Interval == 1)
            {
                base.RaiseFocusedNodeChanged(oldNode, newNode);
            }
            else
            {
                // Disabling before re-enabling restarts the countdown instead of letting an
                // earlier one finish.
                changeTimer.Enabled = false;

                changeTimer.Tag = new TimerTag(oldNode, newNode);
                changeTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Refreshing the data source can move focus; the flag makes those changes raise their
        /// event immediately.
        /// </summary>
        protected override void UpdateDataSource(bool updateContent)
        {
            immediateEvent = true;

            base.UpdateDataSource(updateContent);
            immediateEvent = false;
        }

        /// <summary>
        /// Depth-first search that stops at the first checked or indeterminate descendant.
        /// </summary>
        private bool IsAnyChildNodeChecked(TreeListNode parentNode)
        {
            foreach (TreeListNode child in parentNode.Nodes)
            {
                if (child.Checked || child.CheckState == CheckState.Checked || child.CheckState == CheckState.Indeterminate || IsAnyChildNodeChecked(child))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// One-shot handler: the timer stops itself, then raises the stored change unless the
        /// control is being disposed.
        /// </summary>
        private void NotifyAfterSelectingNode(object sender, EventArgs e)
        {
            this.changeTimer.Enabled = false;
            if (!this.Disposing && !this.IsDisposed)
            {
                TimerTag tag = this.changeTimer.Tag as TimerTag;
                base.RaiseFocusedNodeChanged(tag.OldNode, tag.NewNode);
            }
        }

        /// <summary>
        /// Left collapses an expanded node, otherwise moves focus to its parent. Right expands a
        /// collapsed node, otherwise moves focus to its first child. Either key does nothing when
        /// no node is focused.
        /// </summary>
        private void ObvetorTreeList_KeyUp(object sender, KeyEventArgs e)
        {
            if (base.FocusedNode != null)
            {
                if (e.KeyCode == Keys.Left)
                {
                    if (base.FocusedNode.Expanded)
                    {
                        base.FocusedNode.Expanded = false;
                    }
                    else if (base.FocusedNode.ParentNode != null)
                    {
                        base.FocusedNode = base.FocusedNode.ParentNode;
                    }
                }
                else if (e.KeyCode == Keys.Right)
                {
                    if (!base.FocusedNode.Expanded)
                    {
                        base.FocusedNode.Expanded = true;
                    }
                    else if (base.FocusedNode.FirstNode != null)
                    {
                        base.FocusedNode = base.FocusedNode.FirstNode;
                    }
                }
            }
        }

        /// <summary>
        /// Attached in InitializeComponent. It recolors after each check change only when
        /// ChangeBackgroundAfterCheckNode is on, and then also marks groups and tabs.
        /// </summary>
        private void ObvetorTreeList_AfterCheckNode(object sender, NodeEventArgs e)
        {
            if (changeBackgroundAfterCheckNode)
            {
                SetBackgroundColorAfterCheckNodes();
            }
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // ObvetorTreeList
            // 
            this.OptionsBehavior.AllowIncrementalSearch = true;
            this.AfterCheckNode += new NodeEventHandler(this.ObvetorTreeList_AfterCheckNode);
            this.KeyUp += new KeyEventHandler(this.ObvetorTreeList_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
