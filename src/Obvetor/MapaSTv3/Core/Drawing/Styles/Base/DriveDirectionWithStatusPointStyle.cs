/*
 * Map style for vehicle track points that picks, per feature, one of eleven point styles from four
 * attribute columns: speed, heading angle, status code and log type. The parsed speed and angle
 * decide the shape (a rotated arrow when moving, a circle when stopped, the failure style when
 * unreadable), and log type and status decide the colour. All styles are cloned once in the
 * constructor from the global map styles and reused for every feature, so the only per-feature
 * state is the arrow rotation set just before each draw.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ThinkGeo.MapSuite.Core;
using Obvetor.MapaSTv3.Core.Framework;

namespace Obvetor.MapaSTv3.Core.Drawing.Styles.Base
{
   [Serializable]
   public class DriveDirectionWithStatusPointStyle : CompoundStyle
   {
      #region Fields

      private string angleColumnName;
      private string statusColumnName;
      private string speedColumnName;
      private string logTypeColumnName;

      PointStyle stopPointStyleGreen;
      PointStyle stopPointStyleRed;
      PointStyle stopPointStyleBlue;
      PointStyle stopPointStyleGray;
      PointStyle stopPointStyleYellow;

      PointStyle anglePointStyleGreen;
      PointStyle anglePointStyleRed;
      PointStyle anglePointStyleBlue;
      PointStyle anglePointStyleGray;
      PointStyle anglePointStyleYellow;

      PointStyle failurePointStyle;

      #endregion

      #region Constructors

      /// <summary>
      /// Leaves all four column names empty; they are set later through the properties.
      /// </summary>
      public DriveDirectionWithStatusPointStyle()
         : this(string.Empty, string.Empty, string.Empty, string.Empty)
      {
      }

      public DriveDirectionWithStatusPointStyle(
         string angleColumnName,
         string speedColumnName,
         string statusColumnName,
         string logTypeColumnName)
      {
         this.speedColumnName = speedColumnName;
         this.statusColumnName = statusColumnName;
         this.angleColumnName = angleColumnName;
         this.logTypeColumnName = logTypeColumnName;

         // Arrow images serve moving points and circles serve stopped ones; the arrows get their
         // RotationAngle changed in DrawCore, which is why this style works on CloneDeep results
         // rather than the global entries themselves.
         anglePointStyleGreen = (Style)CoreFramework.GlobalConfig.MapStylesEntry.PointStyles.Image16ArrowUpGreen.CloneDeep() as PointStyle;
         anglePointStyleRed = (Style)CoreFramework.GlobalConfig.MapStylesEntry.PointStyles.Image16ArrowUpRed.CloneDeep() as PointStyle;
         anglePointStyleBlue = (Style)CoreFramework.GlobalConfig.MapStylesEntry.PointStyles.Image16ArrowUpBlue.CloneDeep() as PointStyle;
         anglePointStyleGray = (Style)CoreFramework.GlobalConfig.MapStylesEntry.PointStyles.Image16ArrowUpGray.CloneDeep() as PointStyle;
         anglePointStyleYellow = (Style)CoreFramework.GlobalConfig.MapStylesEntry.PointStyles.Image16ArrowUpYellow.CloneDeep() as PointStyle;

         stopPointStyleGreen = (Style)CoreFramework.GlobalConfig.MapStylesEntry.PointStyles.Circle8Green255.CloneDeep() as PointStyle;
         stopPointStyleRed = (Style)CoreFramework.GlobalConfig.MapStylesEntry.PointStyles.Circle8Red255.CloneDeep() as PointStyle;
         stopPointStyleBlue = (Style)CoreFramework.GlobalConfig.MapStylesEntry.PointStyles.Circle8Blue255.CloneDeep() as PointStyle;
         stopPointStyleGray = (Style)CoreFramework.GlobalConfig.MapStylesEntry.PointStyles.Circle8Gray255.CloneDeep() as PointStyle;
         stopPointStyleYellow = (Style)CoreFramework.GlobalConfig.MapStylesEntry.PointStyles.Circle8Yellow255.CloneDeep() as PointStyle;

         failurePointStyle = (Style)CoreFramework.GlobalConfig.MapStylesEntry.PointStyles.Circle8Black255.CloneDeep() as PointStyle;
      }

      #endregion

      #region Properties

      public string StatusColumnName
      {
         get
         {
            return statusColumnName;
         }
         set
         {
            statusColumnName = value;
         }
      }

      public string SpeedColumnName
      {
         get
         {
            return speedColumnName;
         }
         set
         {
            speedColumnName = value;
         }
      }

      public string AngleColumnName
      {
         get
         {
            return angleColumnName;
         }
         set
         {
            angleColumnName = value;
         }
      }

      public string LogTypeColumnName
      {
         get
         {
            return logTypeColumnName;
         }
         set
         {
            logTypeColumnName = value;
         }
      }

      #endregion

      #region Methods

      protected override void DrawCore(
         IEnumerable<Feature> features,
         GeoCanvas canvas,
         Collection<SimpleCandidate> labelsInThisLayer,
         Collection<SimpleCandidate> labelsInAllLayers)
      {
         // One-element array reused for each feature, so every feature is drawn alone with the
         // style chosen for it.
         Feature[] arr = new Feature[1];

         foreach (Feature item in features)
         {
            arr[0] = item;

            string speedStr = item.ColumnValues[speedColumnName];
            string angleStr = item.ColumnValues[angleColumnName];

            string statusStr = item.ColumnValues[statusColumnName];
            string logTypeStr = item.ColumnValues[logTypeColumnName];

            float speed;
            float angle;
            int status;
            int logType;

            // Commas become dots and parsing is culture-invariant, so "12,5" and "12.5" both read
            // as 12.5. A missing or unparsable speed or angle draws the failure style.
            if (!string.IsNullOrEmpty(speedStr) && Single.TryParse(speedStr.Replace(",", "."), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out speed))
            {
               if (!string.IsNullOrEmpty(angleStr) && Single.TryParse(angleStr.Replace(",", "."), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out angle))
               {
                  // A missing or non-numeric status or log type becomes Int32.MinValue, which
                  // matches no case below and so leaves the colour gray.
                  if (string.IsNullOrEmpty(statusStr) || !int.TryParse(statusStr, out status))
                  {
                     status = Int32.MinValue;
                  }

                  if (string.IsNullOrEmpty(logTypeStr) || !int.TryParse(logTypeStr, out logType))
                  {
                     logType = Int32.MinValue;
                  }

                  // Gray stays for any status the switch does not list, e.g. 2 or 9.
                  PointStyle angleStyle = anglePointStyleGray;
                  PointStyle stopStyle = stopPointStyleGray;

                  // Log type -1 takes precedence: the point is yellow whatever its status.
                  if (logType == -1)
                  {
                     angleStyle = anglePointStyleYellow;
                     stopStyle = stopPointStyleYellow;
                  }
                  else
                  {
                     switch (status)
                     {
                        case 0:
                        case 1:
                        case 3:
                           angleStyle = anglePointStyleRed;
                           stopStyle = stopPointStyleRed;
                           break;
                        case 4:
                           angleStyle = anglePointStyleGreen;
                           stopStyle = stopPointStyleGreen;
                           break;
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                           angleStyle = anglePointStyleBlue;
                           stopStyle = stopPointStyleBlue;
                           break;
                     }
                  }

                  // Speed above 7 draws the arrow, 0 through 7 draws the circle, and a negative or
                  // NaN speed (every comparison with NaN is false) draws the failure style. E.g.
                  // speed 7 is a stop, 7.1 an arrow.
                  if (speed > 7)
                  {
                     // Set on the shared style right before this draw, since one instance serves
                     // every feature of that colour. E.g. angle 90 gives 270, and angle 450 gives
                     // 450 % 360 = 90, so also 270.
                     angleStyle.RotationAngle = 360 - angle % 360;
                     angleStyle.Draw(arr, canvas, labelsInThisLayer, labelsInAllLayers);
                  }
                  else if (speed >= 0 && speed <= 7)
                  {
                     stopStyle.Draw(arr, canvas, labelsInThisLayer, labelsInAllLayers);
                  }
                  else
                  {
                     failurePointStyle.Draw(arr, canvas, labelsInThisLayer, labelsInAllLayers);
                  }
               }
               else
               {
                  failurePointStyle.Draw(arr, canvas, labelsInThisLayer, labelsInAllLayers);
               }
            }
            else
            {
               failurePointStyle.Draw(arr, canvas, labelsInThisLayer, labelsInAllLayers);
            }

         }
      }

      /// <summary>
      /// Adds the four attribute columns to those the base style needs, so the layer fetches their
      /// values for the features passed to DrawCore.
      /// </summary>
      protected override Collection<string> GetRequiredColumnNamesCore()
      {
         return new Collection<string>(base.GetRequiredColumnNamesCore())
            {
               speedColumnName, statusColumnName, angleColumnName, logTypeColumnName
            };
      }

      #endregion
   }
}
