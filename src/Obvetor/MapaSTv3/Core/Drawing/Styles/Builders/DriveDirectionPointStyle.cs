using System;
using System.Collections.ObjectModel;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Drawing.Styles.Builders
{
   /// <summary>
   /// A direction style for vehicles: above the moving speed the turned angle style, at or below it
   /// the stop style, and the failure style when the speed or the angle cannot be read.
   /// </summary>
   [Serializable]
   public class DriveDirectionPointStyle : DirectionPointStyle
   {
      /// <summary>The speed above which a vehicle counts as moving (as the status direction style).</summary>
      private const float MovingSpeed = 7;

      public DriveDirectionPointStyle()
         : this(string.Empty, string.Empty)
      {
      }

      public DriveDirectionPointStyle(string angleColumnName, string speedColumnName)
         : base(angleColumnName)
      {
         SpeedColumnName = speedColumnName;
         StopPointStyle = new PointStyle();
      }

      public string SpeedColumnName { get; set; }

      public PointStyle StopPointStyle { get; set; }

      protected override PointStyle GetFeatureStyle(Feature feature)
      {
         float speed;
         if (!TryReadValue(feature, SpeedColumnName, out speed) || speed < 0)
            return FailurePointStyle;
         if (speed > MovingSpeed)
            return base.GetFeatureStyle(feature);

         float angle;
         return TryReadValue(feature, AngleColumnName, out angle) ? StopPointStyle : FailurePointStyle;
      }

      protected override Collection<string> GetRequiredColumnNamesCore()
      {
         return new Collection<string>(base.GetRequiredColumnNamesCore()) { SpeedColumnName };
      }
   }
}
