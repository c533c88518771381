using System.Collections.Generic;
using System.Linq;
using Obvetor.Geo.Common;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Overlays.Base
{
    /// <summary>
    /// Settings of the dimension labels (lengths, areas) that the interaction overlay puts on the
    /// shape being drawn: whether they are shown and in which units. When active it labels each
    /// segment of a line or an area's outline with its length and the last vertex with the total,
    /// in the distance unit.
    /// </summary>
    public class ShapeDimensionsDrawer
    {
        private static readonly GeoFont LabelFont = new GeoFont("Arial", 8, DrawingFontStyles.Bold);

        public bool IsActive { get; set; }

        public GeographyUnitEx GeographyUnit { get; set; }

        public DistanceUnitEx DistanceUnit { get; set; }

        public AreaUnitEx AreaUnit { get; set; }

        public void Draw(GeoCanvas canvas, BaseShape shape)
        {
            if (!IsActive || shape == null)
                return;
            List<Vertex> vertices = GetOutline(shape);
            if (vertices.Count < 2)
                return;
            double total = 0;
            for (int i = 1; i < vertices.Count; i++)
            {
                double length = new PointShape(vertices[i - 1]).GetDistanceTo(new PointShape(vertices[i]),
                    (ThinkGeo.MapSuite.Core.GeographyUnit)GeographyUnit, (ThinkGeo.MapSuite.Core.DistanceUnit)DistanceUnit);
                total += length;
                ScreenPointF start = canvas.ToScreen(vertices[i - 1].X, vertices[i - 1].Y), end = canvas.ToScreen(vertices[i].X, vertices[i].Y);
                string text = FormatLength(length);
                // A segment too short on the screen for its label is left unlabelled.
                float screenLength = (float)System.Math.Sqrt((end.X - start.X) * (end.X - start.X) + (end.Y - start.Y) * (end.Y - start.Y));
                if (screenLength > canvas.MeasureText(text, LabelFont).Width)
                    DrawLabel(canvas, text, (start.X + end.X) / 2, (start.Y + end.Y) / 2);
            }
            Vertex last = vertices[vertices.Count - 1];
            ScreenPointF lastPoint = canvas.ToScreen(last.X, last.Y);
            DrawLabel(canvas, "Razem: " + FormatLength(total), lastPoint.X, lastPoint.Y + 14);
        }

        private string FormatLength(double length)
        {
            return length.ToString("0.00") + " " + DistanceUnit.ToShortName();
        }

        /// <summary>The vertices of a line, or of an area's outer ring closed on its first vertex.</summary>
        private static List<Vertex> GetOutline(BaseShape shape)
        {
            if (shape is LineShape)
                return ((LineShape)shape).Vertices.ToList();
            PolygonShape polygon = shape is RectangleShape ? ((RectangleShape)shape).ToPolygon() : shape as PolygonShape;
            if (polygon == null || polygon.OuterRing.Vertices.Count == 0)
                return new List<Vertex>();
            var ring = polygon.OuterRing.Vertices.ToList();
            if (ring[0].X != ring[ring.Count - 1].X || ring[0].Y != ring[ring.Count - 1].Y)
                ring.Add(ring[0]);
            return ring;
        }

        private static void DrawLabel(GeoCanvas canvas, string text, float centerX, float centerY)
        {
            DrawingRectangleF size = canvas.MeasureText(text, LabelFont);
            float left = centerX - size.Width / 2, top = centerY - size.Height / 2;
            var box = new[] { new ScreenPointF(left, top), new ScreenPointF(left + size.Width, top),
                new ScreenPointF(left + size.Width, top + size.Height), new ScreenPointF(left, top + size.Height) };
            canvas.DrawArea(new[] { box }, new GeoPen(GeoColor.StandardColors.Gray, 1), new GeoSolidBrush(GeoColor.FromArgb(220, 255, 255, 255)),
                DrawingLevel.LabelLevel, 0, 0, PenBrushDrawingOrder.BrushFirst);
            canvas.DrawTextWithScreenCoordinate(text, LabelFont, new GeoSolidBrush(GeoColor.StandardColors.Black), centerX, centerY, DrawingLevel.LabelLevel);
        }
    }
}
