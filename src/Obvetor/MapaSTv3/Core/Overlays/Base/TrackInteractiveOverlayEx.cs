using ThinkGeo.MapSuite.Core;
using ThinkGeo.MapSuite.DesktopEdition;

namespace Obvetor.MapaSTv3.Core.Overlays.Base
{
    /// <summary>
    /// The map's track overlay; the interaction overlay sets its track mode while a shape is drawn,
    /// keeps the finished shapes in its layer and is drawn over them (the shape being drawn and the
    /// dimensions), so a redraw of this overlay redraws both.
    /// </summary>
    public class TrackInteractiveOverlayEx : TrackInteractiveOverlay
    {
        internal InteractionOverlay InteractionOverlay { get; set; }

        protected override void DrawCore(GeoCanvas canvas)
        {
            base.DrawCore(canvas);
            if (InteractionOverlay != null)
                InteractionOverlay.Draw(canvas);
        }
    }
}
