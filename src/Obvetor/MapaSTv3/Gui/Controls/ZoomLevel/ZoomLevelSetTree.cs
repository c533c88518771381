/*
 * Shows the zoom levels of a set as a one-column tree in which a level whose ApplyUntilZoomLevel
 * reaches past its own index becomes a root node, with the following levels it covers as its
 * children. Assigning ZoomLevelSet, RestoreDefaults and each accepted drop call RefreshDataSource,
 * and RefreshDataSourceCore clears and refills all nodes from CustomZoomLevels. SelectedZoomLevel
 * follows the focused node through the focus and click overrides, and node ids are the level Ids,
 * so selection and node lookup agree. A drop does not move nodes; it rewrites ranges and copies
 * styles on the levels, and the tree is then rebuilt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Obvetor.Geo.Gui.Controls.TreeList;
using Obvetor.MapaSTv3.Core.Drawing.Styles;
using Obvetor.MapaSTv3.Core.Drawing.ZoomLevel;
using DevExpress.XtraTreeList.Nodes;

namespace Obvetor.MapaSTv3.Gui.Controls.ZoomLevel
{
    public class ZoomLevelSetTree : TreeListEx
    {
        public ZoomLevelSetTree()
        {
            // Dodanie kolumny z nazwami zoom levelów:
            AddColumn("Poziom", 0, false, null);
        }

        public ZoomLevelSetTree(IContainer container)
            : this()
        {
            // Adds the control to the designer container, so it is disposed together with that
            // container.
            container.Add(this);
        }


        private ZoomLevelSetWrp zoomLevelSet;
        [Category("Spatial Data")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ZoomLevelSetWrp ZoomLevelSet
        {
            get
            {
                return zoomLevelSet;
            }

            set
            {
                // Only a different reference raises the event and refreshes; reassigning the same
                // set does nothing.
                if (zoomLevelSet != value)
                {
                    zoomLevelSet = value;
                    OnZoomLevelSetChanged(EventArgs.Empty);
                }
            }
        }

        private ZoomLevelWrp selectedZoomLevel = null;
        [Category("Spatial Data")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ZoomLevelWrp SelectedZoomLevel
        {
            get
            {
                return selectedZoomLevel;
            }

            set
            {
                // Values not in the current set's CustomZoomLevels are ignored, so the selection
                // can only name a listed level; the set must already be assigned.
                if (zoomLevelSet.CustomZoomLevels.Contains(value))
                {
                    if (selectedZoomLevel != value)
                    {
                        selectedZoomLevel = value;
                        // Focus moves to the node whose unique id is this level's Id, the same
                        // string that GetNodeUniqueIdCore produces.
                        FocusedNode = GetNodeById(selectedZoomLevel.Id.ToString());
                        OnSelectedZoomLevelChanged(EventArgs.Empty);
                    }
                    else
                    {
                        // Reselecting the same level only refocuses its node and raises no change
                        // event.
                        FocusedNode = GetNodeById(selectedZoomLevel.Id.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Both image indexes are read only while nodes are built, so a change shows after the next
        /// refresh.
        /// </summary>
        private int zoomLevelImageIndex = -1;
        [Category("Spatial Appearance")]
        [DefaultValue(-1)]
        public int ZoomLevelImageIndex
        {
            get
            {
                return zoomLevelImageIndex;
            }

            set
            {
                zoomLevelImageIndex = value;
            }
        }

        private int zoomLevelGroupImageIndex = -1;
        [Category("Spatial Appearance")]
        [DefaultValue(-1)]
        public int ZoomLevelGroupImageIndex
        {
            get
            {
                return zoomLevelGroupImageIndex;
            }

            set
            {
                zoomLevelGroupImageIndex = value;
            }
        }


        [Category("Spatial Data")]
        public event EventHandler ZoomLevelSetChanged;
        protected virtual void OnZoomLevelSetChanged(EventArgs args)
        {
            if (ZoomLevelSetChanged != null)
            {
                ZoomLevelSetChanged(this, args);
            }

            // Handlers run before the nodes are rebuilt, so during the event the tree still shows
            // the previous set.
            RefreshDataSource();
        }

        [Category("Spatial Data")]
        public event EventHandler SelectedZoomLevelChanged;
        protected virtual void OnSelectedZoomLevelChanged(EventArgs args)
        {
            if (SelectedZoomLevelChanged != null)
            {
                SelectedZoomLevelChanged(this, args);
            }
        }

        /// <summary>
        /// Ties node identity to the level Id; a node whose Tag is not a ZoomLevelWrp makes this
        /// throw NotImplementedException.
        /// </summary>
        protected override string GetNodeUniqueIdCore(TreeListNode node)
        {
            if (node.Tag is ZoomLevelWrp)
            {
                return (node.Tag as ZoomLevelWrp).Id.ToString();
            }
            else
            {
                throw new NotImplementedException("Brak implementacji");
            }
        }

        /// <summary>
        /// In one pass over CustomZoomLevels, a level with no group open and a range index above
        /// its own index opens a group as a root node. Levels up to that index are appended under
        /// it and take its IsActive, and once i passes maxIndex the group closes. Example: five
        /// levels, with level 1 ranging to index 3, give roots 0, 1 and 4, with 2 and 3 under 1.
        /// </summary>
        protected override void RefreshDataSourceCore()
        {
            Nodes.Clear();

            if (zoomLevelSet == null)
            {
                return;
            }

            DevExpress.XtraTreeList.Nodes.TreeListNode lastParentNode = null;
            int maxIndex = -1;
            for (int i = 0; i < zoomLevelSet.CustomZoomLevels.Count; i++)
            {
                ZoomLevelWrp zoomLevel = zoomLevelSet.CustomZoomLevels[i];

                // The level at maxIndex itself is still a child; only the next one leaves the
                // group.
                if (i > maxIndex)
                {
                    lastParentNode = null;
                }

                // A range that does not reach past the level's own index opens no group, and a
                // level inside an open group is placed as a plain child even if it has its own
                // range.
                if (lastParentNode == null && zoomLevel.ApplyUntilZoomLevel != ApplyUntilZoomLevelEx.None && zoomLevel.ApplyUntilZoomLevel.GetZoomLevelIndex() > i)
                {
                    maxIndex = zoomLevel.ApplyUntilZoomLevel.GetZoomLevelIndex();

                    lastParentNode = AppendNode(new object[] { zoomLevel.Name }, null, zoomLevel);
                    lastParentNode.StateImageIndex = zoomLevelGroupImageIndex;
                }
                else
                {
                    if (lastParentNode != null)
                    {
                        // Children copy the group's IsActive onto the level object itself, not
                        // only in the tree.
                        zoomLevel.IsActive = (lastParentNode.Tag as ZoomLevelWrp).IsActive;
                    }
                    DevExpress.XtraTreeList.Nodes.TreeListNode node = AppendNode(new object[] { zoomLevel.Name }, lastParentNode, zoomLevel);
                    // Children get the single-level image, while a root outside any group gets the
                    // group image, like a group head.
                    node.StateImageIndex = (lastParentNode != null ? zoomLevelImageIndex : zoomLevelGroupImageIndex);
                }
            }

            // Keeps a valid selection after every rebuild; the first level is chosen through the
            // setter, which focuses its node and raises SelectedZoomLevelChanged.
            if (selectedZoomLevel == null || !zoomLevelSet.CustomZoomLevels.Contains(selectedZoomLevel))
            {
                SelectedZoomLevel = zoomLevelSet.CustomZoomLevels.First();
            }
        }

        /// <summary>
        /// Tag of the first selected node, or null when nothing is selected; the setter then
        /// ignores it because it is not in the set.
        /// </summary>
        private ZoomLevelWrp GetSelectedZoomLevel()
        {
            return
                Selection
                .Cast<TreeListNode>()
                .Select(item => item.Tag as ZoomLevelWrp)
                .FirstOrDefault();
        }

        /// <summary>
        /// Finds the level that heads zoomLevel's group: itself when it has its own range,
        /// otherwise the first earlier level whose range index is at least zoomLevel's position,
        /// otherwise itself. Example: with level 1 ranging to index 3, asking for level 3 returns
        /// level 1.
        /// </summary>
        private ZoomLevelWrp GetParentZoomLevel(ZoomLevelWrp zoomLevel)
        {
            if (zoomLevel.ApplyUntilZoomLevel.GetZoomLevelIndex() > -1)
            {
                return zoomLevel;
            }
            else
            {
                int index = zoomLevelSet.CustomZoomLevels.IndexOf(zoomLevel);
                // Wyszukiwanie poziomu nadrzędnego:
                for (int i = 0; i < index; i++)
                {
                    int untilIndex = zoomLevelSet.CustomZoomLevels[i].ApplyUntilZoomLevel.GetZoomLevelIndex();
                    if (untilIndex > -1 && index <= untilIndex)
                    {
                        return zoomLevelSet.CustomZoomLevels[i];
                    }
                }

                return zoomLevel;
            }
        }

        /// <summary>
        /// The first level gets range Level20, is made active and receives fresh copies of the
        /// global default point, line and area styles; every other level loses its range, and the
        /// tree is rebuilt.
        /// </summary>
        public void RestoreDefaults()
        {
            if (zoomLevelSet == null)
            {
                return;
            }

            ZoomLevelWrp firstZoomLevel = zoomLevelSet.CustomZoomLevels.First();
            firstZoomLevel.ApplyUntilZoomLevel = ApplyUntilZoomLevelEx.Level20;
            firstZoomLevel.IsActive = true;
            firstZoomLevel.CustomStyles.Clear();
            // Deep copies keep later edits of this level's styles away from the global defaults.
            firstZoomLevel.CustomStyles.Add(Core.Framework.CoreFramework.GlobalConfig.MapStylesEntry.PointStyles.DefaultStyle.CloneDeep());
            firstZoomLevel.CustomStyles.Add(Core.Framework.CoreFramework.GlobalConfig.MapStylesEntry.LineStyles.DefaultStyle.CloneDeep());
            firstZoomLevel.CustomStyles.Add(Core.Framework.CoreFramework.GlobalConfig.MapStylesEntry.AreaStyles.DefaultStyle.CloneDeep());

            for (int i = 1; i < zoomLevelSet.CustomZoomLevels.Count; i++)
            {
                zoomLevelSet.CustomZoomLevels[i].ApplyUntilZoomLevel = ApplyUntilZoomLevelEx.None;
            }

            RefreshDataSource();
        }


        protected override void RaiseAfterFocusNode(TreeListNode node)
        {
            base.RaiseAfterFocusNode(node);
            // Base handling runs first, then the selection follows the newly focused node.
            SelectedZoomLevel = GetSelectedZoomLevel();
        }

        protected override void OnClick(EventArgs e)
        {
            // The selection is synced before base OnClick raises Click, so Click handlers see the
            // updated SelectedZoomLevel.
            SelectedZoomLevel = GetSelectedZoomLevel();
            base.OnClick(e);
        }

        /// <summary>
        /// Allows Move only between a group and its neighbours. The target must be a root or have a
        /// different parent, and it must sit directly before the dragged level's group head (ind1
        /// == ind2 + 1) or directly after that group's range end (ind1 + 1 == ind2). Example: with
        /// levels 0–4 and level 1 ranging to 3, dragging level 2 gives head index 1, so target 0
        /// passes the first test, target 4 passes the second through range end 3, and any other
        /// target gets None.
        /// </summary>
        private DragDropEffects GetDragDropEffect(TreeListNode dragNode, TreeListNode targetNode)
        {
            DragDropEffects result = DragDropEffects.None;

            if (dragNode != null && targetNode != null && dragNode != targetNode)
            {
                TreeListNode dragParentNode = dragNode.ParentNode;
                TreeListNode targetParentNode = targetNode.ParentNode;
                if (targetParentNode == null || dragParentNode != targetParentNode)
                {
                    ZoomLevelWrp dragZoomLevel = dragNode.Tag as ZoomLevelWrp;
                    ZoomLevelWrp targetZoomLevel = targetNode.Tag as ZoomLevelWrp;
                    ZoomLevelWrp dragParentZoomLevel = GetParentZoomLevel(dragZoomLevel);
                    int ind1 = zoomLevelSet.CustomZoomLevels.IndexOf(dragParentZoomLevel);
                    int ind2 = zoomLevelSet.CustomZoomLevels.IndexOf(targetZoomLevel);

                    if (ind1 == ind2 + 1)
                    {
                        result = DragDropEffects.Move;
                    }
                    else
                    {
                        int i = dragParentZoomLevel.ApplyUntilZoomLevel.GetZoomLevelIndex();
                        if (i > -1)
                        {
                            ind1 = i;
                        }

                        if (ind1 + 1 == ind2)
                        {
                            result = DragDropEffects.Move;
                        }
                        else
                        {
                            result = DragDropEffects.None;
                        }
                    }
                }
            }

            return result;
        }

        protected override void OnNodeDragging(DragTreeListNodeEventArgs args)
        {
            // The effect decided here is what OnNodeDragged checks before rewriting any ranges.
            args.DragArgs.Effect = GetDragDropEffect(args.DragNode, args.TargetNode);
            base.OnNodeDragging(args);
        }

        protected override void OnNodeDragged(DragTreeListNodeEventArgs args)
        {
            if ((args.DragArgs.Effect & DragDropEffects.Move) == DragDropEffects.Move)
            {
                // The tree is rebuilt from the levels by RefreshDataSource below, so the control
                // must not reorder the nodes itself.
                args.AllowNodesAutoReorder = false;
                ZoomLevelWrp dragZoomLevel= args.DragNode.Tag as ZoomLevelWrp;
                ZoomLevelWrp targetZoomLevel = args.TargetNode.Tag as ZoomLevelWrp;
                // The new ranges below are computed from these positions in GetAllNodes' list.
                List<TreeListNode> nodes = GetAllNodes();
                int ind1 = nodes.IndexOf(args.DragNode);
                int ind2 = nodes.IndexOf(args.TargetNode);

                // The dragged row lies below the target. The dragged level gives up the group it
                // heads or sits in, the levels left behind are regrouped under their first member,
                // and the target's group is stretched to end at ind1 + 1.
                if (ind1 > ind2)
                {
                    // przenoszenie węzła przebiega w dół drzewa, np. zamiana miejscami węzła 2 i 3
                    // W takim przypadku poziomy zoom-u dla przenoszonego węzła nadal pozostaje tam ,gdzie był zdefiniowany

                    TreeListNode dragParentNode = null;
                    ZoomLevelWrp dragParentZoomLevel = null;
                    int dragNodeChildCount = 0;

                    // Sprawdzanie czy wpuszczany węzeł ma poziom nadrzędny z zakresem:
                    if (args.DragNode.ParentNode != null)
                    {
                        dragParentNode = args.DragNode.ParentNode;
                        // For a child, only the siblings after it stay in the old group: with
                        // three children and the first one dragged, the count is 2.
                        dragNodeChildCount = dragParentNode.Nodes.Count - 1 - dragParentNode.Nodes.IndexOf(args.DragNode);
                    }
                    // ... albo czy poziom, który jest wpuszczany ma poziomy dziedziczone:
                    else if (args.DragNode.HasChildren)
                    {
                        dragParentNode = args.DragNode;
                        // For a group head, all of its children stay behind.
                        dragNodeChildCount = args.DragNode.Nodes.Count;
                    }

                    // W przypadku, gdy przenoszony węzeł ma poziomy dziedziczone...
                    if (dragParentNode != null)
                    {
                        dragParentZoomLevel = dragParentNode.Tag as ZoomLevelWrp;
                        dragParentZoomLevel.ApplyUntilZoomLevel = ApplyUntilZoomLevelEx.None;
                        // Jeśli ma jakieś poziomy dziedziczone to musi zostać ustawione dziedziczenie wynikające do ostatniego poziomu dziedziczonego
                        // Ale tylko w taki sposób, że dziedziczony jest następny poziom poza kolekcją poziomów przenoszonych.
                        // Jeden poziom przenoszony jest osobno, reszta jest dziedziczona równolegle.

                        if (dragNodeChildCount > 0)
                        {
                            // The first level left behind becomes the new head and takes deep
                            // copies of the old head's styles; only when more than one level
                            // remains does it get a range up to the old group's last child.
                            ZoomLevelWrp firstChildZoomLevel = (dragParentNode == args.DragNode ? args.DragNode.Nodes.FirstNode : args.DragNode.NextVisibleNode).Tag as ZoomLevelWrp;
                            firstChildZoomLevel.CustomStyles.Clear();
                            foreach (StyleWrp style in dragParentZoomLevel.CustomStyles)
                            {
                                firstChildZoomLevel.CustomStyles.Add(style.CloneDeep());
                            }

                            if (dragNodeChildCount > 1)
                            {
                                firstChildZoomLevel.ApplyUntilZoomLevel = (ApplyUntilZoomLevelEx)nodes.IndexOf(dragParentNode.Nodes.LastNode) + 1;
                            }
                        }
                    }

                    // The range goes on the target's group head, or on the target itself when it
                    // is a root.
                    TreeListNode targetParentNode = (args.TargetNode.ParentNode != null ? args.TargetNode.ParentNode : args.TargetNode);
                    ZoomLevelWrp targetParentZoomLevel = targetParentNode.Tag as ZoomLevelWrp;
                    targetParentZoomLevel.ApplyUntilZoomLevel = (ApplyUntilZoomLevelEx)ind1 + 1;

                    // Jeżeli wpuszczany poziom nie miał stylów i przenoszony poziom miał jakieś to trzeba skopiować style
                    if (!targetParentZoomLevel.CustomStyles.Any() && dragParentZoomLevel != null && dragParentZoomLevel.CustomStyles.Any())
                    {
                        foreach (StyleWrp style in dragParentZoomLevel.CustomStyles)
                        {
                            targetParentZoomLevel.CustomStyles.Add(style.CloneDeep());
                        }
                    }
                }
                else if (ind2 > ind1)
                {
                    // Przenoszenie węzła do góry drzewa
                    // W takim wypadku dla przenoszonego poziomu musi zostać ustawiony prawidłowy poziom zoom-u

                    ZoomLevelWrp dragParentZoomLevel = null;
                    // The dragged row lies above the target, so the dragged level becomes a group
                    // head. If other children come before it in its old group, that group now ends
                    // at the row just above it. If it was the first child, the old group loses its
                    // range.
                    if (args.DragNode.ParentNode != null)
                    {
                        dragParentZoomLevel = args.DragNode.ParentNode.Tag as ZoomLevelWrp;
                        if (args.DragNode.ParentNode.Nodes.IndexOf(args.DragNode) > 0)
                        {
                            dragParentZoomLevel.ApplyUntilZoomLevel = (ApplyUntilZoomLevelEx)nodes.IndexOf(args.DragNode.PrevVisibleNode) + 1;
                        }
                        else
                        {
                            dragParentZoomLevel.ApplyUntilZoomLevel = ApplyUntilZoomLevelEx.None;
                        }
                    }

                    TreeListNode lastTargetChildNode = (args.TargetNode.HasChildren ? args.TargetNode.Nodes.LastNode : args.TargetNode);

                    // The range ends one past the target's last child row, or the target row when
                    // it has no children, which pulls the target under the dragged level; the
                    // target's own range is cleared.
                    dragZoomLevel.ApplyUntilZoomLevel = (ApplyUntilZoomLevelEx)nodes.IndexOf(lastTargetChildNode) + 1;
                    (args.TargetNode.Tag as ZoomLevelWrp).ApplyUntilZoomLevel = ApplyUntilZoomLevelEx.None;

                    // Styles come from the target first, otherwise from the dragged level's old
                    // group head; with neither, the dragged level keeps its own styles.
                    IEnumerable<StyleWrp> styleCollection = null;
                    if (targetZoomLevel.CustomStyles.Any())
                    {
                        styleCollection = targetZoomLevel.CustomStyles;
                    }
                    else if (dragParentZoomLevel != null && dragParentZoomLevel.CustomStyles.Any())
                    {
                        styleCollection = dragParentZoomLevel.CustomStyles;
                    }
                    if (styleCollection != null)
                    {
                        dragZoomLevel.CustomStyles.Clear();
                        foreach (StyleWrp style in styleCollection)
                        {
                            dragZoomLevel.CustomStyles.Add(style.CloneDeep());
                        }
                    }
                }

                // Nodes are rebuilt from the changed ranges, and listeners are told the selection
                // may have changed even though the selected level object is the same.
                RefreshDataSource();
                OnSelectedZoomLevelChanged(EventArgs.Empty);
            }
            
            // Reset to None whether or not a move happened, so the base handler receives no move
            // effect.
            args.DragArgs.Effect = DragDropEffects.None;
            base.OnNodeDragged(args);
        }
    }
}
