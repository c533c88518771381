/*
 * Area style that simplifies each area shape with topology-preserving simplification at tolerance
 * 10 before the ordinary area drawing. Every feature is rebuilt as a new Feature with its original
 * column values, simplified or not, and the whole set goes to the base in one call.
 */
using System.Collections.Generic;
using ThinkGeo.MapSuite.Core;
using System.Collections.ObjectModel;

namespace Obvetor.MapaSTv3.Core.Drawing.Styles.Base
{
   public class SimplifiedAreaStyle : AreaStyle
   {
      protected override void DrawCore(IEnumerable<Feature> features, GeoCanvas canvas, Collection<SimpleCandidate> labelsInThisLayer, Collection<SimpleCandidate> labelsInAllLayers)
      {
         List<Feature> drawFeatures = new List<Feature>();
         foreach (Feature feature in features)
         {
            BaseShape shape = feature.GetShape();
            Feature drawFeare = feature;
            if (shape is AreaBaseShape)
            {
               shape = (shape as AreaBaseShape).Simplify(10, SimplificationType.TopologyPreserving);
            }
            drawFeare = new Feature(shape, feature.ColumnValues);
            drawFeatures.Add(drawFeare);
         }
         base.DrawCore(drawFeatures, canvas, labelsInThisLayer, labelsInAllLayers);
      }
   }
}
