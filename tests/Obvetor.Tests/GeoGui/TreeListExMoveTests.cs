/*
 * Moves a child node within a TreeListEx and checks the NodeMoving arguments and the move record
 * delivered through the modification buffer's AutoCommmit event. It also checks that a handler
 * setting Cancel stops a move.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Obvetor.Geo.Gui.Controls;
using Obvetor.Geo.Gui.Controls.TreeList;
using Xunit;

namespace Obvetor.Tests.GeoGui
{
    public class TreeListExMoveTests
    {
        [Fact]
        public void MoveNodeDownRaisesMovingAndMovedWithTheNodesAndCancelKeepsTheOrder()
        {
            using (var form = new Form())
            {
                // As 035's feature frame sets it: the tree itself moves the node.
                var tree = new TreeListEx();
                // With AutoPostponed the buffer raises AutoCommmit on its own, so the test
                // receives the move record without committing anything.
                tree.NodeMoveModificationBuffer.CommitMode = ModificationsBufferCommitMode.AutoPostponed;
                form.Controls.Add(tree);
                form.Show();
                var parent = tree.AppendNode("JRG");
                var first = tree.AppendNode("A", parent);
                var second = tree.AppendNode("B", parent);

                MovingTreeListNodeEventArgs moving = null;
                var moved = new List<TreeListNodeMovedInfo>();
                tree.NodeMoving += (s, e) => moving = e;
                tree.NodeMoveModificationBuffer.AutoCommmit += (s, e) => moved.AddRange(e.Items);

                // Moves A below B: NodeMoving names A, its parent and B as the node it replaces,
                // and the record says A went to index 1.
                tree.MoveNodeDown(first);

                Assert.Same(first, moving.Value);
                Assert.Same(parent, moving.NewParentNode);
                Assert.Same(second, moving.ReplacingNode);
                var info = Assert.Single(moved);
                Assert.Same(first, info.MovedNode);
                Assert.Same(parent, info.OldParentNode);
                Assert.Same(second, info.ReplacedNode);
                Assert.Equal(1, info.NewIndex);
                Assert.Same(second, parent.Nodes[0]);
                Assert.Same(first, parent.Nodes[1]);

                // A handler that cancels leaves the nodes where they are and commits nothing.
                tree.NodeMoving += (s, e) => e.Cancel = true;
                // Both handlers run; the second sets Cancel after the first has recorded the
                // arguments, so A stays at index 1 and moved still holds one record.
                tree.MoveNodeUp(first);
                Assert.Single(moved);
                Assert.Same(first, parent.Nodes[1]);
            }
        }
    }
}
