/*
 * Holds the saved state of a relative analysis frame as plain read-write properties on top of
 * AnalysisFrameState: the analyzed and auxiliary layer ids, the node state of the analyzed layer's
 * column tree, and named string values for computed columns.
 */
using System;
using System.Collections.Generic;
using Obvetor.Geo.Gui.Controls.TreeList;
using Obvetor.Geo.Common;
using Obvetor.Geo.Gui;

namespace Obvetor.MapaSTv3.Gui.Frames.Analysis
{
    public class RelativeAnalysisFrameState : AnalysisFrameState
    {
        private Guid analyzedLayerId;
        public Guid AnalyzedLayerId
        {
            get { return analyzedLayerId; }
            set { analyzedLayerId = value; }
        }

        private Guid auxiliaryLayerId;
        public Guid AuxiliaryLayerId
        {
            get { return auxiliaryLayerId; }
            set { auxiliaryLayerId = value; }
        }
        
        /// <summary>
        /// Null until assigned; nothing here checks it.
        /// </summary>
        private TreeListNodesState analyzedLayerColumnsNodesState;
        public TreeListNodesState AnalyzedLayerColumnsNodesState
        {
            get { return analyzedLayerColumnsNodesState; }
            set { analyzedLayerColumnsNodesState = value; }
        }

        /// <summary>
        /// Null until assigned; the getter returns the stored list itself, so callers that change
        /// it change this state.
        /// </summary>
        private List<NamedValue<string>> computedColumnsValues;
        public List<NamedValue<string>> ComputedColumnsValues
        {
            get { return computedColumnsValues; }
            set { computedColumnsValues = value; }
        }
    }
}
