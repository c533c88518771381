/*
 * Declares the handler signature for events carrying AppDetailsReloadEventArgs.
 */
using Obvetor.Geo.Common.Collections;
using Obvetor.MapaSTv3.Gui.Frames.About;
namespace Obvetor.MapaSTv3.Gui.Frames.About
{
    public delegate void AppDetailsReloadEventHandler(object sender, AppDetailsReloadEventArgs args);
}
