/*
 * Delegate for handlers of style events, given the sender and StyleEventArgs.
 */
namespace Obvetor.MapaSTv3.Gui.Controls.Drawing.Styles
{
    public delegate void StyleEventHandler(object sender, StyleEventArgs args);
}
