namespace Obvetor.MapaSTv3.Core.Overlays
{
  /// <summary>
  /// The overlay of the SWD layers (the dispatch system's live objects): a layer overlay of its own
  /// type, which the layers tree keeps the SWD layers in.
  /// </summary>
  public class SwdLayerOverlayWrp : LayerOverlayWrp
  {
  }
}
