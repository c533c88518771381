using System.Collections.ObjectModel;
using Obvetor.MapaSTv3.Core.Layers.Base;
using ThinkGeo.MapSuite.Core;
using ThinkGeo.MapSuite.DesktopEdition;

namespace Obvetor.MapaSTv3.Core.Overlays.Base
{
  /// <summary>
  /// The overlay of the map's own layers: the route, the service area and, on top, the highlight.
  /// </summary>
  public class InternalOverlay : Overlay
  {
    public HighlightLayer HighlightLayer { get; set; }

    public RoutingLayer RoutingLayer { get; set; }

    public ServiceAreaLayer ServiceAreaLayer { get; set; }

    protected override void DrawCore(GeoCanvas canvas)
    {
      var labels = new Collection<SimpleCandidate>();
      foreach (Layer layer in new Layer[] { ServiceAreaLayer, RoutingLayer, HighlightLayer })
      {
        if (layer == null || !layer.IsVisible) continue;
        if (!layer.IsOpen) layer.Open();
        layer.Draw(canvas, labels);
      }
    }
  }
}
