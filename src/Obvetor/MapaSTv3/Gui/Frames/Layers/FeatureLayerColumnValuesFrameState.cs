/*
 * Holds per-frame settings for a feature layer's column-values frame in two state classes, both
 * derived from GeoFrameState. One class keeps three display switches; the other keeps a text
 * filter (column, value and how it matches) plus a tree auto-grouping switch. Both are plain
 * property bags with no logic, so every flag starts false and every string starts null until a
 * caller assigns it.
 */
using Obvetor.MapaSTv3.Gui.Frames.Common;

namespace Obvetor.MapaSTv3.Gui.Frames.Layers
{
    /// <summary>
    /// Keeps three independent on/off switches; a new instance has all three off.
    /// </summary>
    public class FeatureLayerColumnValuesFrameNState : GeoFrameState
    {
        #region Constructor Section

        /// <summary>
        /// Only chains to the base constructor; the field initialisers supply the defaults.
        /// </summary>
        public FeatureLayerColumnValuesFrameNState() : base()
        { }

        #endregion Constructor Section

        #region Properties Section

        private bool filteringEnabled = false;
        public bool FilteringEnabled
        {
            set { filteringEnabled = value; }
            get { return filteringEnabled; }
        }

        private bool groupingEnabled = false;
        public bool GroupingEnabled
        {
            set { groupingEnabled = value; }
            get { return groupingEnabled; }
        }

        private bool columnsFitToWindow = false;
        public bool ColumnsFitToWindow
        {
            set { columnsFitToWindow = value; }
            get { return columnsFitToWindow; }
        }

        #endregion Properties Section
    }

    public class FeatureLayerColumnValuesFrameState : GeoFrameState
    {
        #region Properties Section

        /// <summary>
        /// Null until assigned; nothing here checks that the name matches a real column.
        /// </summary>
        private string filterColumnName = null;
        public string FilterColumnName
        {
            set { filterColumnName = value; }
            get { return filterColumnName; }
        }

        /// <summary>
        /// Holds the text to match; null and empty are stored as given.
        /// </summary>
        private string filterValue = null;
        public string FilterValue
        {
            set { filterValue = value; }
            get { return filterValue; }
        }

        /// <summary>
        /// The two matching options are only stored here; nothing in this class applies them to any
        /// data.
        /// </summary>
        private bool filterCaseSensitive = false;
       
        public bool FilterCaseSensitive
        {
            set { filterCaseSensitive = value; }
            get { return filterCaseSensitive; }
        }

        private bool filterStartsWith = false;
        public bool FilterStartsWith
        {
            set { filterStartsWith = value; }
            get { return filterStartsWith; }
        }

        /// <summary>
        /// Independent of the filter fields and off by default.
        /// </summary>
        private bool featuresTreeAutoGrouping = false;
        public bool FeaturesTreeAutoGrouping
        {
            set { featuresTreeAutoGrouping = value; }
            get { return featuresTreeAutoGrouping; }
        }
       
        #endregion Properties Section

        
    }
        

}
