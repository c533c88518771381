/*
 * Draws point features one at a time, each with a point style chosen per feature. GetFeatureStyle
 * reads a float heading through TryReadValue and either turns the angle style or falls back to the
 * failure style. DrawCore then draws the feature with the style returned, and a subclass can
 * override that choice. Every column read is added to the required columns so it is fetched with
 * the features.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Drawing.Styles.Builders
{
   /// <summary>
   /// Draws each feature with the angle point style turned by the heading in the angle column, or
   /// with the failure point style when the angle cannot be read.
   /// </summary>
   [Serializable]
   public class DirectionPointStyle : CompoundStyle
   {
      public DirectionPointStyle()
         : this(string.Empty)
      {
      }

      public DirectionPointStyle(string angleColumnName)
      {
         AngleColumnName = angleColumnName;
         AnglePointStyle = new PointStyle();
         FailurePointStyle = new PointStyle();
      }

      public string AngleColumnName { get; set; }

      public PointStyle AnglePointStyle { get; set; }

      public PointStyle FailurePointStyle { get; set; }

      protected static bool TryReadValue(Feature feature, string columnName, out float value)
      {
         string text;
         value = 0;
         // Succeeds only for a named column the feature holds with non-empty text. A comma becomes
         // a point before parsing with the invariant culture, so 12,5 and 12.5 both give 12.5. On
         // any failure the value is 0.
         return !string.IsNullOrEmpty(columnName) && feature.ColumnValues.TryGetValue(columnName, out text) && !string.IsNullOrEmpty(text)
            && float.TryParse(text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
      }

      /// <summary>The style that draws one feature; null draws nothing.</summary>
      protected virtual PointStyle GetFeatureStyle(Feature feature)
      {
         float angle;
         if (!TryReadValue(feature, AngleColumnName, out angle))
            return FailurePointStyle;
         // Turns the heading the other way round: 90 gives 270 and 0 gives 360. The one shared
         // style object is changed for each feature, so it must be drawn before the next feature
         // is looked at.
         AnglePointStyle.RotationAngle = 360 - angle % 360;
         return AnglePointStyle;
      }

      protected override void DrawCore(IEnumerable<Feature> features, GeoCanvas canvas, Collection<SimpleCandidate> labelsInThisLayer, Collection<SimpleCandidate> labelsInAllLayers)
      {
         // One single-item array is reused for every feature, since Draw takes a collection.
         Feature[] arr = new Feature[1];
         foreach (Feature feature in features)
         {
            arr[0] = feature;
            PointStyle style = GetFeatureStyle(feature);
            if (style != null)
               style.Draw(arr, canvas, labelsInThisLayer, labelsInAllLayers);
         }
      }

      protected override Collection<string> GetRequiredColumnNamesCore()
      {
         return new Collection<string>(base.GetRequiredColumnNamesCore()) { AngleColumnName };
      }
   }
}
