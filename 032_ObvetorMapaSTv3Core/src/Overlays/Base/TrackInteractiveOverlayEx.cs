using ThinkGeo.MapSuite.DesktopEdition;

namespace Obvetor.MapaSTv3.Core.Overlays.Base
{
    /// <summary>
    /// The map's track overlay; the interaction overlay sets its track mode while a shape is drawn.
    /// </summary>
    public class TrackInteractiveOverlayEx : TrackInteractiveOverlay
    {
    }
}
