/*
 * Renders the map control into a bitmap by calling its protected OnPaint through reflection with a
 * Graphics on that bitmap, then checks pixel colours. Bounds finds the rectangle around the pixels
 * that pass a colour test. With it the tests compare where the hint text and its box were painted,
 * or look for a vertex mark near a corner. Click sends down, click and up the same reflective way
 * to pick a feature for modification.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Obvetor.Geo.Common.Framework;
using Obvetor.MapaSTv3.Core;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Overlays;
using Obvetor.MapaSTv3.Gui.Controls.Map;
using ThinkGeo.MapSuite.Core;
using Xunit;

namespace Obvetor.Tests.MapGui
{
    /// <summary>What the map control paints (run under Xvfb): a hint on the map, a feature being modified.</summary>
    public class MapPaintTests : IDisposable
    {
        private readonly Form form = new Form { Width = 800, Height = 340 };
        private readonly WinformsMapEx map = new WinformsMapEx { Dock = DockStyle.Fill };

        public MapPaintTests()
        {
            if (GeoFramework.ApplicationInfo == null)
                GeoFramework.ApplicationInfo = new ApplicationInfo("1.0", AppDomain.CurrentDomain.BaseDirectory);
            form.Controls.Add(map);
            form.Show();
            map.CurrentExtent = new RectangleShape(2000000, 600000, 2100000, 500000);
        }

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// Red text pixels and box pixels are found by colour ranges over the whole bitmap; the
        /// text's bounds must then lie inside the box's.
        /// </summary>
        [Fact]
        public void DistanceMeasureHint_ItsTextIsDrawnWithinItsBox()
        {
            // With the hints on (the main window's "Wskazówki"), as "Pomiar odległości" starts.
            new MapInteractionManager(map) { ShowUserTips = true }.StartInteraction(MapInteractionActivity.DistanceMeasure, ShapeKind.None, false);

            using (Bitmap painted = Paint())
            {
                // The hint's red text on the light yellow box that MessageLayer fills (254, 239, 180).
                Rectangle text = Bounds(painted, c => c.R > 180 && c.G < 90 && c.B < 90);
                // These ranges include the box fill (254, 239, 180) with some margin.
                Rectangle box = Bounds(painted, c => c.R > 240 && c.G > 225 && c.G < 250 && c.B > 170 && c.B < 215);
                Assert.False(text.IsEmpty);
                Assert.True(box.Contains(text), "text " + text + " outside its box " + box);
            }
        }

        /// <summary>
        /// The polygon is the pixel square 150 to 250 by 100 to 200. A click at its centre moves it
        /// to the edit overlay, and the painted map must show its fill and a dark mark at a corner.
        /// </summary>
        [Fact]
        public void FeatureBeingModified_IsDrawnWithItsVertices()
        {
            var layer = new EditableFeatureLayerWrp { Name = "Obszary" };
            var overlay = new LayerOverlayWrp { Name = "Powłoka" };
            map.OverlaysManager.Overlays.Add(overlay);
            overlay.Layers.Add(layer);
            layer.Open();
            var corners = new[] { new Point(150, 100), new Point(250, 100), new Point(250, 200), new Point(150, 200), new Point(150, 100) };
            layer.FeatureSource.AddFeature(new Feature(new PolygonShape(new RingShape(corners.Select(p => new Vertex(map.GetMapPointFromClientPoint(p)))))));

            // "Modyfikuj": the feature pointed at leaves its layer for the map's edit overlay.
            var manager = new MapInteractionManager(map);
            manager.StartInteraction(MapInteractionActivity.FeaturesEditModify, ShapeKind.None, false);
            Click(new Point(200, 150));
            // The layer's source is empty afterwards, so whatever is painted at the square comes
            // from the edit overlay.
            Assert.Empty(layer.FeatureSource.GetAllFeatures());

            using (Bitmap painted = Paint())
            {
                // (200,150) is the square's centre and must be bluish: blue above 200, red below
                // 200. The corner (150,100) is then searched in the 12-pixel square from (144,94),
                // six pixels on each side.
                Color inside = painted.GetPixel(200, 150);
                Assert.True(inside.B > 200 && inside.R < 200, "inside the feature: " + inside);
                // A vertex is marked (outlined in black).
                Assert.False(Bounds(painted, c => c.R < 60 && c.G < 60 && c.B < 60, new Rectangle(144, 94, 12, 12)).IsEmpty);
            }
        }

        /// <summary>The map painted as the control paints itself.</summary>
        private Bitmap Paint()
        {
            // The bitmap has the control's size, and the paint clip covers the whole client area,
            // so the full map is painted.
            var bitmap = new Bitmap(map.Width, map.Height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
                typeof(Control).GetMethod("OnPaint", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(map, new object[] { new PaintEventArgs(graphics, new Rectangle(0, 0, map.Width, map.Height)) });
            return bitmap;
        }

        /// <summary>The bounds of the pixels (within an area, else all) of which a test holds.</summary>
        private static Rectangle Bounds(Bitmap bitmap, Func<Color, bool> test, Rectangle? area = null)
        {
            // Without an area the whole bitmap is searched.
            Rectangle within = area ?? new Rectangle(0, 0, bitmap.Width, bitmap.Height);
            // Left and top start at MaxValue and right and bottom at -1, so the first match
            // replaces all four; right stays -1 only when nothing matched.
            int left = int.MaxValue, top = int.MaxValue, right = -1, bottom = -1;
            for (int y = within.Top; y < within.Bottom; y++)
                for (int x = within.Left; x < within.Right; x++)
                    if (test(bitmap.GetPixel(x, y)))
                    {
                        left = Math.Min(left, x); top = Math.Min(top, y);
                        right = Math.Max(right, x); bottom = Math.Max(bottom, y);
                    }
            // Right and bottom are inclusive pixel indices, hence the +1: a single match at (5,7)
            // gives a 1-by-1 rectangle at (5,7). With no match the result is Rectangle.Empty,
            // which IsEmpty reports.
            return right < 0 ? Rectangle.Empty : Rectangle.FromLTRB(left, top, right + 1, bottom + 1);
        }

        private void Click(Point point)
        {
            // Left button, click count 1, no wheel delta.
            foreach (string handler in new[] { "OnMouseDown", "OnMouseClick", "OnMouseUp" })
                typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(map, new object[] { new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0) });
        }
    }
}
