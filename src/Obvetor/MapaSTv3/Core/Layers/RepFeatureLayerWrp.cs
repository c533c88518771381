/*
 * Narrows the inherited FeatureSource property to RepFeatureSourceWrp. The getter uses an as-cast,
 * so a source of any other type reads as null.
 */
using Obvetor.MapaSTv3.Core.Sources;

namespace Obvetor.MapaSTv3.Core.Layers
{
    public abstract class RepFeatureLayerWrp : SwdFeatureLayerWrp
    {
        #region Constructors

        public RepFeatureLayerWrp()
        {
        }

        #endregion Constructors

        #region Properties

        public new RepFeatureSourceWrp FeatureSource
        {
            get { return base.FeatureSource as RepFeatureSourceWrp; }
            protected set { base.FeatureSource = value; }
        }

        #endregion Properties
    }
}
