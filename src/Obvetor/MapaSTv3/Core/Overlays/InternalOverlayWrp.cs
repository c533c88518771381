/*
 * Wraps an internal overlay that owns three fixed layers: highlight, routing and service area. The
 * constructor hands each layer wrapper to the core overlay through explicit conversions. It also
 * keeps the same three wrappers in a list in that order, which read-only enumeration and disposal
 * walk. Writing XML emits three named child elements. Reading first takes positional "layer"
 * children under "layers" and falls back to the named elements layer by layer. Disposal hides and
 * disposes each layer, then drops the references before the base cleanup runs.
 */
using System.Collections.Generic;
using Obvetor.MapaSTv3.Core.Overlays.Base;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Layers.Base;
using System.Xml.Linq;
using System.Collections.ObjectModel;

namespace Obvetor.MapaSTv3.Core.Overlays
{
  public class InternalOverlayWrp : OverlayWrp
  {
    private HighlightLayerWrp highlightLayer = new HighlightLayerWrp();
    private RoutingLayerWrp routingLayer = new RoutingLayerWrp();
    private ServiceAreaLayerWrp serviceAreaLayer = new ServiceAreaLayerWrp();

    /// <summary>
    /// Holds the same three wrappers as the fields, in the order highlight, routing, service area;
    /// Layers and DisposeCore go through this list.
    /// </summary>
    private List<LayerWrp> layers; 

    //-------------------------------------------------------------------------------

    public InternalOverlayWrp()
    {
      // The core must be assigned first, because the OverlayCore property below reads it back from
      // the base and would return null before this.
      base.OverlayCore = new InternalOverlay();

      OverlayCore.HighlightLayer = (HighlightLayer)highlightLayer;
      OverlayCore.RoutingLayer = (RoutingLayer)routingLayer;
      OverlayCore.ServiceAreaLayer = (ServiceAreaLayer)serviceAreaLayer;

      layers = new List<LayerWrp>() { highlightLayer, routingLayer, serviceAreaLayer };
    }

    //-------------------------------------------------------------------------------

    /// <summary>
    /// Внутренний слой выделения элемента.
    /// </summary>
    public HighlightLayerWrp HighlightLayer
    {
      get { return highlightLayer; }
    }

    /// <summary>
    /// Внутренний слой отображения результата маршрутизации.
    /// </summary>
    public RoutingLayerWrp RoutingLayer
    {
      get { return routingLayer; }
    }

    /// <summary>
    /// Внутренний слой отображения зоны обслуживания.
    /// </summary>
    public ServiceAreaLayerWrp ServiceAreaLayer
    {
      get { return serviceAreaLayer; }
    }

    public ReadOnlyCollection<LayerWrp> Layers
    {
      // Wraps the live list without copying it, so callers see the layers but cannot add or remove
      // any.
      get { return new ReadOnlyCollection<LayerWrp>(layers); }
    }

    //-------------------------------------------------------------------------------

    private InternalOverlay OverlayCore
    {
      // The "as" cast yields null if the base holds a core of another type.
      get { return base.OverlayCore as InternalOverlay; }
    }

    //-------------------------------------------------------------------------------

    protected override void WriteXmlCore(XElement xmlElement)
    {
      base.WriteXmlCore(xmlElement);


      // Each layer is written into its own named element, which is the layout ReadXmlCore accepts
      // when no positional entry is present.
      XElement highlightLayerXElement = new XElement("highlightLayer");
      highlightLayer.WriteXml(highlightLayerXElement);
      xmlElement.Add(highlightLayerXElement);

      XElement routingLayerXElement = new XElement("routingLayer");
      routingLayer.WriteXml(routingLayerXElement);
      xmlElement.Add(routingLayerXElement);

      XElement serviceAreaLayerXElement = new XElement("serviceAreaLayer");
      serviceAreaLayer.WriteXml(serviceAreaLayerXElement);
      xmlElement.Add(serviceAreaLayerXElement);
    }

    //-------------------------------------------------------------------------------

    protected override void ReadXmlCore(XElement xmlElement)
    {
      base.ReadXmlCore(xmlElement);

      XElement highlightLayerXElement = null;
      XElement routingLayerXElement = null;
      XElement serviceAreaLayerXElement = null;

      // Entries are matched by position: with two "layer" children, the first fills highlight and
      // the second routing, while service area falls through to its named element.
      XElement layersXElement = xmlElement.Element("layers");
      if (layersXElement != null)
      {
        List<XElement> layerXElements = new List<XElement>(layersXElement.Elements("layer"));

        if (layerXElements.Count > 0)
          highlightLayerXElement = layerXElements[0];
        if (layerXElements.Count > 1)
          routingLayerXElement = layerXElements[1];
        if (layerXElements.Count > 2)
          serviceAreaLayerXElement = layerXElements[2];
      }
      
      // Each layer falls back independently, so old and new layouts can mix within one element.
      if(highlightLayerXElement == null)
      {
        // cтарый формат
        highlightLayerXElement = xmlElement.Element("highlightLayer");
      }
      if (routingLayerXElement == null)
      {
        // cтарый формат
        routingLayerXElement = xmlElement.Element("routingLayer");
      }
      if (serviceAreaLayerXElement == null)
      {
        // cтарый формат
        serviceAreaLayerXElement = xmlElement.Element("serviceAreaLayer");
      }

      // A layer found in neither layout keeps its current state.
      if (highlightLayerXElement != null)
      {
        highlightLayer.ReadXml(highlightLayerXElement);
      }
      if (routingLayerXElement != null)
      {
        routingLayer.ReadXml(routingLayerXElement);
      }
      if (serviceAreaLayerXElement != null)
      {
        serviceAreaLayer.ReadXml(serviceAreaLayerXElement);
      }
    }


    protected override void DisposeCore()
    {
        foreach (LayerWrp layer in this.layers)
        {
            // Each layer is hidden before it is disposed.
            layer.Hide();
            layer.Dispose();
        }

        this.highlightLayer = null;
        this.routingLayer = null;
        this.serviceAreaLayer = null;

        this.layers = null;

        // Base cleanup runs only after the layers are released.
        base.DisposeCore();
    }
  }
}
