/*
 * Holds the settings of a search frame as plain values: the search text and condition, the
 * checked-node states of a layers tree and a columns tree, two visibility flags and three splitter
 * positions. Every property is a bare get/set over its backing field, with no validation, defaults
 * or change notification, so a caller gets back exactly what it stored.
 */
using Obvetor.Geo.Gui.Controls.TreeList;
using Obvetor.MapaSTv3.Core.Layers;

namespace Obvetor.MapaSTv3.Gui.Frames.Search
{
    public class FeaturesSearchFrameState : Common.GeoFrameState
    {
        /// <summary>
        /// Has no initializer, so SearchValue returns null until something assigns it.
        /// </summary>
        string searchValue;
        /// <summary>
        /// Holds the default value of the SearchCondition type until it is assigned.
        /// </summary>
        Geo.Common.Search.SearchCondition searchCondition;
        /// <summary>
        /// En que capas hay que buscar
        /// </summary>
        TreeListNodesState checkedLayersNodesState;
        /// <summary>
        /// En que campos hay que buscar
        /// </summary>
        TreeListNodesState checkedColumnsNodesState;
        /// <summary>
        /// Both visibility flags start false until assigned.
        /// </summary>
        bool showColumnsTree;
        bool showColumnsValuesGrid;
        /// <summary>
        /// The three splitter positions start at zero and are kept as given, with no range check,
        /// so negative or oversized values pass through unchanged.
        /// </summary>
        int mainSplitterPosition;
        int configSplitterPosition;
        int resultsSplitterPosition;

        public string SearchValue
        {
            get { return searchValue; }
            set { searchValue = value; }
        }

        public Geo.Common.Search.SearchCondition SearchCondition
        {
            get { return searchCondition; }
            set { searchCondition = value; }
        }

        public TreeListNodesState CheckedLayersNodesState
        {
            get { return checkedLayersNodesState; }
            set { checkedLayersNodesState = value; }
        }

        public TreeListNodesState CheckedColumnsNodesState
        {
            get { return checkedColumnsNodesState; }
            set { checkedColumnsNodesState = value; }
        }

        public bool ShowColumnsTree
        {
            get { return showColumnsTree; }
            set { showColumnsTree = value; }
        }

        public bool ShowColumnsValuesGrid
        {
            get { return showColumnsValuesGrid; }
            set { showColumnsValuesGrid = value; }
        }

        public int MainSplitterPosition
        {
            get { return mainSplitterPosition; }
            set { mainSplitterPosition = value; }
        }

        public int ConfigSplitterPosition
        {
            get { return configSplitterPosition; }
            set { configSplitterPosition = value; }
        }

        public int ResultsSplitterPosition
        {
            get { return resultsSplitterPosition; }
            set { resultsSplitterPosition = value; }
        }
    }
}
