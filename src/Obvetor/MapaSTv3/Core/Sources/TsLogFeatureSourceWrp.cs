/*
 * Base for in-memory log sources whose point features form a track. After each reload, the points
 * are strung into one line feature in the order GetAllFeatures returns them. That line is added to
 * the source before the base reload handling runs.
 */
using System;
using System.Collections.Generic;
using Obvetor.MapaSTv3.Core.Layers;
using ThinkGeo.MapSuite.Core;
using Obvetor.MapaSTv3.Core.Sources.Filters;

namespace Obvetor.MapaSTv3.Core.Sources
{
    [Serializable()]
    public abstract class TsLogFeatureSourceWrp : SwdFeatureSourceWrp
    {
        #region Constructors

        public TsLogFeatureSourceWrp(InMemoryFeatureSource featureSource, TsLogFeatureLayerWrp featureLayer, TsLogFilter filter)
            : base(featureSource, featureLayer, filter)
        { }

        #endregion Constructors
        #region Properties

        public new TsLogFilter Filter
        {
            // Hides the base property and gives null if the stored filter is not a TsLogFilter.
            get { return base.Filter as TsLogFilter; }
        }

        #endregion Properties
        #region Methods

        protected override void OnFeaturesReloaded(SwdFeaturesModifiedEventArgs args)
        {
            List<Feature> features = this.GetAllFeatures();
            if (features.Count > 1)
            {
                LineShape lineShape = new LineShape();
                for (int fi = 0; fi < features.Count; fi++)
                {
                    BaseShape baseShape = features[fi].GetShape();
                    if (baseShape is PointShape)
                        lineShape.Vertices.Add(new Vertex(baseShape as PointShape));
                }
                // Checked again because non-point features add no vertex. For example, three
                // features with only one point among them give one vertex, so no line is added.
                if (lineShape.Vertices.Count > 1)
                    this.AddFeature(new Feature(lineShape));
            }
            base.OnFeaturesReloaded(args);
        }

        #endregion Methods
    }
}
