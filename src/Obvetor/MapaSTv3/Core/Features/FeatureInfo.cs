/*
 * Pairs a feature with the layer wrapper it came from and with a string-to-string dictionary of
 * extra values that callers fill in.
 */
using System.Collections.Generic;
using ThinkGeo.MapSuite.Core;
using Obvetor.MapaSTv3.Core.Layers;

namespace Obvetor.MapaSTv3.Core.Features
{
    /// <summary>
    /// Informacje o obiekcie przestrzennym.
    /// </summary>
    public class FeatureInfo
    {
        #region Fields

        private Feature feature;
        private FeatureLayerWrp featureLayer;
        /// <summary>
        /// Starts empty and is never replaced, so the AuxColumnValues getter always returns this
        /// same dictionary, and entries that callers add to it are kept.
        /// </summary>
        private Dictionary<string, string> auxColumnValues = new Dictionary<string, string>();

        #endregion

        #region Constructors

        public FeatureInfo(Feature feature, FeatureLayerWrp featureLayer)
        {
            this.feature = feature;
            this.featureLayer = featureLayer;
        }

        #endregion

        #region Properties

        public Feature Feature { get { return feature; } }
        public FeatureLayerWrp FeatureLayer { get { return featureLayer; } }
        public Dictionary<string, string> AuxColumnValues { get { return auxColumnValues; } }

        #endregion
    }
}
