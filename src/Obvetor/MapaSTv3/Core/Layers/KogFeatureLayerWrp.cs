/*
 * Narrows the inherited FeatureSource property to KogFeatureSourceWrp. The getter uses an as-cast,
 * so a source of any other type reads as null.
 */
using Obvetor.MapaSTv3.Core.Sources;

namespace Obvetor.MapaSTv3.Core.Layers
{
    public abstract class KogFeatureLayerWrp : SwdFeatureLayerWrp
    {
        #region Constructors

        public KogFeatureLayerWrp()
        {
        }

        #endregion Constructors

        #region Properties

        public new KogFeatureSourceWrp FeatureSource
        {
            get { return base.FeatureSource as KogFeatureSourceWrp; }
            protected set { base.FeatureSource = value; }
        }

        #endregion Properties
    }
}
