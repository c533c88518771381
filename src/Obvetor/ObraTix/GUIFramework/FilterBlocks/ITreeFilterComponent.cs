/*
 * Adds a DevExpress TreeList to both filter interfaces, along with the ids of expanded nodes and a
 * call that clears node checks.
 */
using DevExpress.XtraTreeList;

namespace Obvetor.ObraTix.GUIFramework.FilterBlocks
{
    public interface ITreeFilterComponent : Obvetor.ObraTix.Filters.IFilterComponent,Obvetor.ObraTix.Filters.ISimpleFilterComponent
    {
        TreeList FilterTree { get; }
        System.Collections.Generic.List<int> ExpandedNodesIds { get; }
        void ClearChecks();
    }
}
