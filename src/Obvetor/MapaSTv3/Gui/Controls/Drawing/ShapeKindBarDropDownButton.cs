/*
 * Draws the small shape images for a drop-down button whose entries are ShapeKind values, and
 * keeps one on/off flag per shape kind to decide which entries it lists. The constructor hooks the
 * button's own GlyphDrawing event and then asks for every glyph to be redrawn, so each image is
 * painted by GlyphAppearance_GlyphDrawing onto the supplied bitmap according to its kind. The
 * flags live in ShapeKindBarDropDownButtonItems, which the button supplies through
 * CreateItemsVisibility and exposes as ShapeKinds. GetVisibleItems turns the flags into the list
 * of kinds, in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Obvetor.Geo.Gui.Controls.Editors;
using Obvetor.MapaSTv3.Core;

namespace Obvetor.MapaSTv3.Gui.Controls.Drawing
{
    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.DesignTimeVisible(false)]
    public class ShapeKindBarDropDownButton : EnumBarDropDownButton<ShapeKind>
    {
        public ShapeKindBarDropDownButton()
        {
            // The handler has to be attached before the redraw below; otherwise the redraw would
            // raise GlyphDrawing with nothing to paint the shapes.
            GlyphAppearance.GlyphDrawing += GlyphAppearance_GlyphDrawing;
            RedrawDataSourceItemsButtonsGlyphs();
        }

        /// <summary>
        /// Content serialization makes the designer persist the flag properties of the items object
        /// itself.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ShapeKindBarDropDownButtonItems ShapeKinds
        {
            get
            {
                // Yields null if ItemsVisibility holds another type; CreateItemsVisibility below
                // is what supplies this type.
                return ItemsVisibility as ShapeKindBarDropDownButtonItems;
            }
        }

        protected override EnumBarDropDownButtonItems<ShapeKind> CreateItemsVisibility()
        {
            return new ShapeKindBarDropDownButtonItems();
        }

        /// <summary>
        /// Paints one glyph for the ShapeKind carried by args.DataSourceItem onto args.Glyph, using
        /// GlyphAppearance's fill and line colors; a value matching no case leaves the bitmap
        /// untouched.
        /// </summary>
        private void GlyphAppearance_GlyphDrawing(object sender, GlyphDrawingEventArgs args)
        {
            int glyphSize = args.Glyph.Width;
            // Only a 32-pixel glyph counts as large; every other size gets the 1-pixel border and
            // pen.
            bool large = (glyphSize == 32);
            int border = (large ? 2 : 1);
            int width = (large ? 2 : 1);

            Point center = new Point(glyphSize / 2, glyphSize / 2);
            Rectangle rect = new Rectangle(border, border, glyphSize - border * 2, glyphSize - border * 2);
            // shortRect keeps rect's width but shrinks its height by glyphSize/6 (integer,
            // truncated) at top and bottom, giving the flatter outline for Ellipse and Rectangle.
            // For 16 px, rect is (1,1,14,14) and 16/-6 is -2, so shortRect is (1,3,14,10); for 32
            // px, rect (2,2,28,28) becomes (2,7,28,18).
            Rectangle shortRect = Rectangle.Inflate(rect, 0, glyphSize / (-6));

            // Thirty degrees, the angle used to lay out the hexagon drawn for Polygon.
            const double piTenH = Math.PI / 6;

            using (Graphics graphics = Graphics.FromImage(args.Glyph))
            {
                graphics.CompositingQuality = CompositingQuality.HighQuality;
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = SmoothingMode.HighQuality;

                SolidBrush fillBrush = new SolidBrush(GlyphAppearance.FillColor);
                SolidBrush lineBrush = new SolidBrush(GlyphAppearance.LineColor);
                Pen linePen = new Pen(lineBrush, width);

                // The item arrives as an object; Convert.ToInt64 turns a boxed enum or integer
                // into a number that is cast back to ShapeKind.
                ShapeKind kind = (ShapeKind)Convert.ToInt64(args.DataSourceItem);
                switch (kind)
                {
                    case ShapeKind.Point:
                        // A dot centred in the glyph with a diameter of 8 (large) or 4, filled
                        // with the line color rather than the fill color.
                        int pSize = (large ? 4 : 2);
                        graphics.FillEllipse(lineBrush, center.X - pSize, center.Y - pSize, pSize * 2, pSize * 2);
                        break;

                    case ShapeKind.Line:
                        // Line has no interior to fill, so the pen is doubled to 2 or 4 pixels;
                        // the diagonal runs bottom-left to top-right.
                        linePen.Width *= 2;
                        graphics.DrawLine(linePen, rect.Left, rect.Bottom, rect.Right, rect.Top);
                        break;

                    case ShapeKind.Circle:
                        graphics.FillEllipse(fillBrush, rect);
                        graphics.DrawEllipse(linePen, rect);
                        break;

                    case ShapeKind.Ellipse:
                        graphics.FillEllipse(fillBrush, shortRect);
                        graphics.DrawEllipse(linePen, shortRect);
                        break;

                    case ShapeKind.Square:
                        graphics.FillRectangle(fillBrush, rect);
                        graphics.DrawRectangle(linePen, rect);
                        break;

                    case ShapeKind.Rectangle:
                        graphics.FillRectangle(fillBrush, shortRect);
                        graphics.DrawRectangle(linePen, shortRect);
                        break;

                    case ShapeKind.Polygon:
                        // Flat-topped hexagon: a is the horizontal inset of the top and bottom
                        // corners and h is how far the side corners sit below the top. For 32 px:
                        // w2 = 14, side = 14·cos30° ≈ 12.12, tan = side·tan30° ≈ 7.0, so h = 12, a
                        // = 7, x = {2, 9, 23, 30} and y = {2, 14, 28}.
                        double w2 = rect.Width / 2f;
                        double side = w2 * Math.Cos(piTenH);
                        double tan = side * Math.Tan(piTenH);

                        int h = (int)side;
                        int a = (int)tan;

                        int[] x = { rect.Left, rect.Left + a, rect.Right - a, rect.Right };
                        int[] y = { rect.Top, rect.Top + h, rect.Bottom - width };

                        // Corners run clockwise from the left point: left, top-left, top-right,
                        // right, bottom-right, bottom-left.
                        Point[] points =
                        {
                            new Point(x[0], y[1]),
                            new Point(x[1], y[0]),
                            new Point(x[2], y[0]),
                            new Point(x[3], y[1]),
                            new Point(x[2], y[2]),
                            new Point(x[1], y[2])
                        };
                        graphics.FillPolygon(fillBrush, points);
                        graphics.DrawPolygon(linePen, points);
                        break;

                    case ShapeKind.Freehand:
                        // A closed blob built from arcs over a 2×2 grid of d-sized cells in rect;
                        // for 32 px, rad = 7 and d = 14, so the cells start at x 2 or 16 and y 2
                        // or 16.
                        GraphicsPath path = new GraphicsPath();

                        int rad = rect.Width / 4;
                        int d = 2 * rad;
                        Rectangle hrect = new Rectangle(rect.Location, new Size(d, d));

                        // Top half of the top-left cell's circle, then the left-to-bottom quarter
                        // of the top-right cell (the negative sweep runs counter-clockwise), then
                        // the right half of the bottom-right cell.
                        path.AddArc(hrect, 180, 180);
                        hrect.Offset(d, 0);
                        path.AddArc(hrect, 180, -90);
                        hrect.Offset(0, d);
                        path.AddArc(hrect, 270, 180);

                        // The bottom edge at rect.Top + 2·d (30 for 32 px) joins the bottom-right
                        // arc to the bottom-left quarter arc added next.
                        path.AddLine(rect.Right - rad, rect.Top + 2 * d, rect.Left + rad, rect.Top + 2 * d);

                        hrect.Offset(-d, 0);
                        path.AddArc(hrect, 90, 90);

                        // CloseFigure adds the straight left edge from the end of the last arc
                        // back to the start of the first.
                        path.CloseFigure();

                        graphics.DrawPath(linePen, path);
                        graphics.FillPath(fillBrush, path);
                        break;
                }

                fillBrush.Dispose();
                lineBrush.Dispose();
                linePen.Dispose();
            }
        }
    }

    /// <summary>
    /// Holds one flag per ShapeKind; each setter brackets a real change with OnModifying and
    /// OnModified and does nothing when the value is unchanged, so repeated assignments raise no
    /// notifications.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class ShapeKindBarDropDownButtonItems : EnumBarDropDownButtonItems<ShapeKind>
    {
        /// <summary>
        /// Every kind starts visible, matching the DefaultValue(true) on each property, so the
        /// designer only writes out the flags that were turned off.
        /// </summary>
        private bool point = true;
        private bool line = true;
        private bool circle = true;
        private bool ellipse = true;
        private bool square = true;
        private bool rectangle = true;
        private bool polygon = true;
        private bool freehand = true;

        [System.ComponentModel.DefaultValue(true)]
        public bool Point
        {
            get
            {
                return point;
            }
            set
            {
                if (point != value)
                {
                    OnModifying(EventArgs.Empty);
                    point = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }
        [System.ComponentModel.DefaultValue(true)]
        public bool Line
        {
            get
            {
                return line;
            }
            set
            {
                if (line != value)
                {
                    OnModifying(EventArgs.Empty);
                    line = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }
        [System.ComponentModel.DefaultValue(true)]
        public bool Circle
        {
            get
            {
                return circle;
            }
            set
            {
                if (circle != value)
                {
                    OnModifying(EventArgs.Empty);
                    circle = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }
        [System.ComponentModel.DefaultValue(true)]
        public bool Ellipse
        {
            get
            {
                return ellipse;
            }
            set
            {
                if (ellipse != value)
                {
                    OnModifying(EventArgs.Empty);
                    ellipse = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }
        [System.ComponentModel.DefaultValue(true)]
        public bool Square
        {
            get
            {
                return square;
            }
            set
            {
                if (square != value)
                {
                    OnModifying(EventArgs.Empty);
                    square = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }
        [System.ComponentModel.DefaultValue(true)]
        public bool Rectangle
        {
            get
            {
                return rectangle;
            }
            set
            {
                if (rectangle != value)
                {
                    OnModifying(EventArgs.Empty);
                    rectangle = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }
        [System.ComponentModel.DefaultValue(true)]
        public bool Polygon
        {
            get
            {
                return polygon;
            }
            set
            {
                if (polygon != value)
                {
                    OnModifying(EventArgs.Empty);
                    polygon = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }
        [System.ComponentModel.DefaultValue(true)]
        public bool Freehand
        {
            get
            {
                return freehand;
            }
            set
            {
                if (freehand != value)
                {
                    OnModifying(EventArgs.Empty);
                    freehand = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Builds a new list on each call, in a fixed order from Point to Freehand regardless of
        /// the ShapeKind numeric values; with every flag off, the list is empty.
        /// </summary>
        public override List<ShapeKind> GetVisibleItems()
        {
            List<ShapeKind> result = new List<ShapeKind>();
            if (point)
            {
                result.Add(ShapeKind.Point);
            }
            if (line)
            {
                result.Add(ShapeKind.Line);
            }
            if (circle)
            {
                result.Add(ShapeKind.Circle);
            }
            if (ellipse)
            {
                result.Add(ShapeKind.Ellipse);
            }
            if (square)
            {
                result.Add(ShapeKind.Square);
            }
            if (rectangle)
            {
                result.Add(ShapeKind.Rectangle);
            }
            if (polygon)
            {
                result.Add(ShapeKind.Polygon);
            }
            if (freehand)
            {
                result.Add(ShapeKind.Freehand);
            }

            return result;
        }
    }
}
