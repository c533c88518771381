/*
 * Six states that combine a node's own check mark with how many of its children are checked.
 */
namespace Obvetor.ObraTix.GUIFramework.FilterBlocks
{
    public enum NodeState
    {
        UncheckedAll = 0,
        UncheckedSomeChildrenChecked = 1,
        UncheckedAllChildrenChecked = 2,
        CheckedChildrenNot = 3,
        CheckedSomeChildrenChecked = 4,
        CheckedAll = 5
    }
}
