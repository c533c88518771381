/*
 * What the interaction overlay does: nothing, pointing at a location, or drawing shapes.
 */
namespace Obvetor.MapaSTv3.Core.Overlays.Base
{
    public enum InteractionOverlayMode
    {
        None,
        LocationPointing,
        ShapeDrawing
    }
}
