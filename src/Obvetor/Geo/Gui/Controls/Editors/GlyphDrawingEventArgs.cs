using System.Drawing;

namespace Obvetor.Geo.Gui.Controls.Editors
{
    /// <summary>
    /// A glyph to draw on, for a data source item.
    /// </summary>
    public class GlyphDrawingEventArgs : System.EventArgs
    {
        public GlyphDrawingEventArgs(Bitmap glyph, object dataSourceItem)
        {
            Glyph = glyph;
            DataSourceItem = dataSourceItem;
        }

        public Bitmap Glyph { get; private set; }

        public object DataSourceItem { get; private set; }
    }
}
