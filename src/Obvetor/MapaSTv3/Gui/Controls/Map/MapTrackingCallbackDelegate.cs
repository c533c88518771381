/*
 * Callback that receives a ThinkGeo BaseShape from map tracking.
 */
namespace Obvetor.MapaSTv3.Gui.Controls.Map
{
    using ThinkGeo.MapSuite.Core;

    public delegate void MapTrackingCallbackDelegate(BaseShape shape);
}
