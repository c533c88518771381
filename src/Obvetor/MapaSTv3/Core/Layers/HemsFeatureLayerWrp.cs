/*
 * Abstract feature layer wrapper that narrows the inherited feature source to
 * HemsFeatureSourceWrp. The getter returns null when the base holds another source type, and only
 * derived classes may assign it.
 */
using Obvetor.Geo.Common.Helpers;
using NetTopologySuite.Geometries;
using ThinkGeo.MapSuite.Core;
using Obvetor.MapaSTv3.Core.Sources;
using Obvetor.MapaSTv3.Core.Drawing.Styles;

namespace Obvetor.MapaSTv3.Core.Layers
{
    public abstract class HemsFeatureLayerWrp : SwdFeatureLayerWrp
    {
        #region Constructors

        public HemsFeatureLayerWrp()
        {
        }

        #endregion Constructors

        #region Properties

        public HemsFeatureSourceWrp FeatureSource
        {
            get { return base.FeatureSource as HemsFeatureSourceWrp; }
            protected set { base.FeatureSource = value; }
        }

        #endregion Properties
    }
}
