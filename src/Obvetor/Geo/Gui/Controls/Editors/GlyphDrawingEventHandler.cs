/*
 * Delegate signature for handlers that take GlyphDrawingEventArgs.
 */
namespace Obvetor.Geo.Gui.Controls.Editors
{
    public delegate void GlyphDrawingEventHandler(object sender, GlyphDrawingEventArgs args);
}
