/*
 * Adapts an MsSql2008FeatureSourceEx to the database feature source wrapper. Table, id and spatial
 * column names, the SRID and the connection string are read straight from the wrapped source, and
 * two settings can also be written back internally.
 */
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Sources.Base;
using Obvetor.MapaSTv3.Data.Services;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Sources
{
    public class MsSql2008FeatureSourceWrp : DbFeatureSourceWrp
    {
        #region Constructors

        public MsSql2008FeatureSourceWrp(MsSql2008FeatureSourceEx featureSource, MsSql2008FeatureLayerWrp featureLayer)
            : base(featureSource, featureLayer)
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// These read-only overrides keep no copy of their own; each getter asks the wrapped
        /// source, so they follow any change made on it directly.
        /// </summary>
        public override string TableName
        {
            get { return FeatureSourceCore.TableName; }
        }

        public override string IdColumn
        {
            get { return FeatureSourceCore.FeatureIdColumn; }
        }

        public override string SpatialColumn
        {
            get { return FeatureSourceCore.SpatialColumn; }
        }

        public override int Srid
        {
            get { return FeatureSourceCore.Srid; }
        }

        public override string ConnectionString
        {
            get { return FeatureSourceCore.ConnectionString; }
        }

        public override int FeatureLayerConfigId
        {
            get { return FeatureSourceCore.FeatureLayerConfigId; }
            // The internal setter writes straight to the wrapped source, with no change check and
            // no OnModifying or OnModified call.
            internal set { FeatureSourceCore.FeatureLayerConfigId = value; }
        }

        public override IFeatureSpatialService FeatureSpatialService
        {
            get { return FeatureSourceCore.FeatureSpatialService; }
            internal set { FeatureSourceCore.FeatureSpatialService = value; }
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// The constructor takes an MsSql2008FeatureSourceEx, which this cast recovers from the
        /// base property.
        /// </summary>
        private MsSql2008FeatureSourceEx FeatureSourceCore
        {
            get { return base.FeatureSourceCore as MsSql2008FeatureSourceEx; }
        }

        #endregion
    }
}
