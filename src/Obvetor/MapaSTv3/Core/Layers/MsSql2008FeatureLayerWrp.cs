/*
 * Builds a database feature layer wrapper whose core, a MsSql2008FeatureLayerEx, is created from a
 * feature layer configuration id and a spatial service. The core's feature source is then wrapped
 * in a MsSql2008FeatureSourceWrp linked to this layer.
 */
using Obvetor.MapaSTv3.Core.Layers.Base;
using Obvetor.MapaSTv3.Core.Sources;
using Obvetor.MapaSTv3.Core.Sources.Base;
using Obvetor.MapaSTv3.Data.Services;

namespace Obvetor.MapaSTv3.Core.Layers
{
    public class MsSql2008FeatureLayerWrp : DbFeatureLayerWrp
    {
        #region Constructors

        /// <summary>
        /// The parameterless form passes -1 and a null service straight to the core.
        /// </summary>
        public MsSql2008FeatureLayerWrp()
            : this(-1, null)
        {
        }

        public MsSql2008FeatureLayerWrp(int featureLayerConfigId, IFeatureSpatialService featureSpatialService)
        {
            this.LayerCore = new MsSql2008FeatureLayerEx(featureLayerConfigId, featureSpatialService);
            // The core is assigned first, because the source wrapper is taken from the core's
            // FeatureSource.
            this.FeatureSource = new MsSql2008FeatureSourceWrp(((MsSql2008FeatureLayerEx)this.LayerCore).FeatureSource as MsSql2008FeatureSourceEx, this);
        }

        #endregion Constructors

        #region Properties

        public new MsSql2008FeatureSourceWrp FeatureSource
        {
            get { return base.FeatureSource as MsSql2008FeatureSourceWrp; }
            protected set { base.FeatureSource = value; }
        }

        #endregion Properties
    }
}
