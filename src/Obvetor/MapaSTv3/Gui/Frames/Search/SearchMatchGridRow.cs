/*
 * Wraps a SearchMatch so it can be shown as a grid row, with each property reading the wrapped
 * match again on every access.
 */
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Search;

namespace Obvetor.MapaSTv3.Gui.Frames.Search
{
    public class SearchMatchGridRow
    {
        private SearchMatch searchMatch;

        /// <summary>
        /// Stores the match without a null check, so with null every property except SearchMatch
        /// throws when read.
        /// </summary>
        public SearchMatchGridRow(SearchMatch searchMatch)
        {
            this.searchMatch = searchMatch;
        }

        public SearchMatch SearchMatch
        {
            get { return searchMatch; }
        }

        public string FeatureName
        {
            // Returns the feature's value for its layer's display column.
            get { return searchMatch.Feature.ColumnValues[searchMatch.Layer.FeatureSource.DisplayColumn]; }
        }

        public string ColumnsNames
        {
            get { return searchMatch.ColumnsNamesSequence; }
        }

        public string LayerName
        {
            get { return searchMatch.Layer.Name; }
        }
    }
}
