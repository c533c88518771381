/*
 * Clusters the points of a layer on screen. DrawCore groups features by the screen cell their
 * shape's centre falls into, then draws one marker and one combined label per cell at the cell's
 * first feature. Each feature's label joins the values of the TextStyle columns with spaces.
 * GetRequiredColumnNamesCore adds those columns so that the features arrive carrying them. Cells
 * follow the current zoom and pan, so the grouping can change with every redraw.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Obvetor.MapaSTv3.Core.Drawing.Styles.Base;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Drawing.Styles.Builders
{
   /// <summary>
   /// Groups the points that fall into one screen cell of CellSize pixels: a lone point is drawn with
   /// the single point style, a group with the group point style at the group's first point. The text
   /// style labels each group with its labels (at most DisplayLabelsLimit, one a line or joined with
   /// commas) and, when DisplayLabelsCounter is set, the number of points.
   /// </summary>
   [Serializable]
   public class CellPointStyle : CompoundStyle
   {
      public CellPointStyle()
      {
         CellSize = 32;
         DisplayLabelsLimit = 5;
         DisplayMultiline = true;
         SinglePointStyle = new PointStyle();
         GroupPointStyle = new PointStyle();
         TextStyle = new TextStyleEx();
      }

      public int CellSize { get; set; }

      public PointStyle SinglePointStyle { get; set; }

      public PointStyle GroupPointStyle { get; set; }

      public TextStyleEx TextStyle { get; set; }

      public int DisplayLabelsLimit { get; set; }

      public bool DisplayLabelsCounter { get; set; }

      public bool DisplayMultiline { get; set; }

      protected override void DrawCore(IEnumerable<Feature> features, GeoCanvas canvas, Collection<SimpleCandidate> labelsInThisLayer, Collection<SimpleCandidate> labelsInAllLayers)
      {
         // A CellSize below 1 is treated as 1, which avoids division by zero.
         int cellSize = Math.Max(CellSize, 1);
         var cells = features.GroupBy(feature =>
         {
            PointShape center = feature.GetShape().GetCenterPoint();
            ScreenPointF point = canvas.ToScreen(center.X, center.Y);
            // With a cell size of 32, screen point (70.5, 10) falls into cell (2, 0). Floor puts
            // -5 into cell -1 rather than 0, so points just off the left or top edge are not mixed
            // into the first cell.
            return new KeyValuePair<int, int>((int)Math.Floor(point.X / cellSize), (int)Math.Floor(point.Y / cellSize));
         });

         foreach (var cell in cells)
         {
            List<Feature> cellFeatures = cell.ToList();
            // "First" follows the enumeration order. The marker and the label go only at this
            // feature's shape, and the other features of the cell are not drawn on their own.
            Feature first = cellFeatures[0];
            PointStyle pointStyle = cellFeatures.Count == 1 ? SinglePointStyle : GroupPointStyle;
            if (pointStyle != null)
               pointStyle.Draw(new[] { first }, canvas, labelsInThisLayer, labelsInAllLayers);

            // Without a text style, only the markers are drawn.
            if (TextStyle == null)
               continue;
            // Missing columns are skipped, and features whose text is empty are dropped before the
            // limit applies. A limit of 0 or less yields no labels.
            List<string> labels = cellFeatures
               .Select(feature => string.Join(" ", TextStyle.TextColumnsNames.Where(name => feature.ColumnValues.ContainsKey(name)).Select(name => feature.ColumnValues[name])))
               .Where(text => !string.IsNullOrEmpty(text))
               .Take(Math.Max(DisplayLabelsLimit, 0))
               .ToList();
            // The counter is added after the limit, so the label can have one line more than the
            // limit: with a limit of 5 and 8 points, 5 labels and then "(8)".
            if (DisplayLabelsCounter && cellFeatures.Count > 1)
               labels.Add("(" + cellFeatures.Count + ")");
            if (labels.Count == 0)
               continue;

            const string labelColumn = "CELL_LABEL";
            // A separate feature carries the combined text in one column, so a plain TextStyle can
            // draw it.
            var labelFeature = new Feature(first.GetShape(), new Dictionary<string, string> { { labelColumn, string.Join(DisplayMultiline ? Environment.NewLine : ", ", labels) } });
            // Copies the font, brush, halo, mask and offsets of the TextStyleEx into the TextStyle
            // that draws the combined text.
            var labelStyle = new TextStyle(labelColumn, TextStyle.Font, TextStyle.TextSolidBrush) { HaloPen = TextStyle.HaloPen, Mask = TextStyle.Mask, XOffsetInPixel = TextStyle.XOffsetInPixel, YOffsetInPixel = TextStyle.YOffsetInPixel };
            labelStyle.Draw(new[] { labelFeature }, canvas, labelsInThisLayer, labelsInAllLayers);
         }
      }

      /// <summary>
      /// Merges the text columns into the base names, skipping any already present.
      /// </summary>
      protected override Collection<string> GetRequiredColumnNamesCore()
      {
         var names = new Collection<string>(base.GetRequiredColumnNamesCore());
         if (TextStyle != null)
            foreach (string name in TextStyle.TextColumnsNames)
               if (!names.Contains(name))
                  names.Add(name);
         return names;
      }
   }
}
