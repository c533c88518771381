using System;
using System.ComponentModel;
using System.Drawing;
using Obvetor.Geo.Gui.Controls.Editors;

namespace Obvetor.Geo.Gui.Common
{
    /// <summary>
    /// Colours of the glyphs a bound bar button draws for its data source items. The drawing itself
    /// is done by GlyphDrawing handlers; a colour change raises Modified, so the glyphs are drawn
    /// again.
    /// </summary>
    public class BoundBarItemGlyphAppearance
    {
        private Color fillColor = Color.White;
        private Color lineColor = Color.Black;

        public event EventHandler Modified;

        public event GlyphDrawingEventHandler GlyphDrawing;

        public Color FillColor
        {
            get { return fillColor; }
            set
            {
                if (fillColor != value)
                {
                    fillColor = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }

        public Color LineColor
        {
            get { return lineColor; }
            set
            {
                if (lineColor != value)
                {
                    lineColor = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Lets the GlyphDrawing handlers draw the glyph of a data source item on the given bitmap.
        /// </summary>
        public void DrawGlyph(object dataSourceItem, ref Bitmap glyph)
        {
            if (GlyphDrawing != null)
                GlyphDrawing(this, new GlyphDrawingEventArgs(glyph, dataSourceItem));
        }

        protected virtual void OnModified(EventArgs args)
        {
            if (Modified != null)
                Modified(this, args);
        }
    }
}
