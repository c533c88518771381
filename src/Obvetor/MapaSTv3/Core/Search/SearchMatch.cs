/*
 * Pairs a found feature with the layer it came from and, optionally, the names of the columns that
 * relate to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ThinkGeo.MapSuite.Core;
using Obvetor.MapaSTv3.Core.Layers;

namespace Obvetor.MapaSTv3.Core.Search
{
    public class SearchMatch
    {
        private Feature feature;
        private FeatureLayerWrp layer;
        private IEnumerable<string> columnsNames;

        /// <summary>
        /// Leaves columnsNames null, which ColumnsNamesSequence turns into an empty string.
        /// </summary>
        public SearchMatch(Feature feature, FeatureLayerWrp layer) : this(feature,layer, null)
        {
        }

        public SearchMatch(Feature feature, FeatureLayerWrp layer,IEnumerable<string> columnsNames)
        {
            this.feature = feature;
            this.layer = layer;
            this.columnsNames = columnsNames;
        }

        public Feature Feature
        {
            get { return feature; }
        }

        public FeatureLayerWrp Layer
        {
            get { return layer; }
        }

        public IEnumerable<string> ColumnsNames
        {
            get { return columnsNames; }
        }

        public string ColumnsNamesSequence
        {
            // Joins the names with a comma and a space, so {"Name","Type"} becomes "Name, Type".
            get { return columnsNames == null ? String.Empty : String.Join(", ", columnsNames.ToArray()); }
        }

        public string GetDisplayColumnValue()
        {
            // Falls back to an empty string when the layer source has no display column or the
            // feature's values lack that key, for example when the feature was fetched without its
            // columns.
            if (!String.IsNullOrEmpty(layer.FeatureSource.DisplayColumn) && feature.ColumnValues.ContainsKey(layer.FeatureSource.DisplayColumn))
            {   
                return feature.ColumnValues[layer.FeatureSource.DisplayColumn];
            }

            return String.Empty;
        }

    }
}
