/*
 * Line style that draws simplified copies of line features, simplified with Douglas-Peucker at
 * tolerance 500 and cached by feature Id, so later draws reuse the first result instead of
 * simplifying again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using ThinkGeo.MapSuite.Core;
using Obvetor.MapaSTv3.Core.Framework;

namespace Obvetor.MapaSTv3.Core.Drawing.Styles.Base
{
   public class SimplifiedLineStyle : LineStyle
   {
      /// <summary>
      /// Entries are only added, never replaced or removed, so a feature Id always maps to the
      /// shape simplified on its first draw.
      /// </summary>
      private Dictionary<string, Feature> simplifiedFeaturesBuffer = new Dictionary<string, Feature>();

      protected override void DrawCore(IEnumerable<Feature> features, GeoCanvas canvas, Collection<SimpleCandidate> labelsInThisLayer, Collection<SimpleCandidate> labelsInAllLayers)
      {
         List<Feature> drawFeatures = new List<Feature>(features.Count());
         foreach (Feature feature in features)
         {
            if (simplifiedFeaturesBuffer.ContainsKey(feature.Id))
            {
               drawFeatures.Add(simplifiedFeaturesBuffer[feature.Id]);
               continue;
            }
            BaseShape shape = feature.GetShape();
            // Only line shapes are simplified, cached and added; features with other shapes are
            // not passed on to the base draw.
            if (shape is LineBaseShape)
            {
               BaseShape sim = (shape as LineBaseShape).Simplify(500, SimplificationType.DouglasPeucker);
               Feature resfeature = new Feature(sim, feature.ColumnValues);
               simplifiedFeaturesBuffer.Add(feature.Id, resfeature);
               drawFeatures.Add(resfeature);
            }
         }
         base.DrawCore(drawFeatures, canvas, labelsInThisLayer, labelsInAllLayers);
      }
   }
}
