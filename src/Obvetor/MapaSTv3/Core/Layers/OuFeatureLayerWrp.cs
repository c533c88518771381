/*
 * Narrows the inherited FeatureSource property to OuFeatureSourceWrp. The getter uses an as-cast,
 * so a source of any other type reads as null.
 */
using Obvetor.MapaSTv3.Core.Sources;

namespace Obvetor.MapaSTv3.Core.Layers
{
    public abstract class OuFeatureLayerWrp : SwdFeatureLayerWrp
    {
        #region Constructors

        public OuFeatureLayerWrp()
        {
        }

        #endregion Constructors

        #region Properties

        public new OuFeatureSourceWrp FeatureSource
        {
            get { return base.FeatureSource as OuFeatureSourceWrp; }
            protected set { base.FeatureSource = value; }
        }

        #endregion Properties
    }
}
