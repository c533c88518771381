/*
 * Keeps a list of layer wrappers and a Map Suite LayerOverlay in step. Each change to Layers goes
 * through Layers_ListChanged, which attaches or detaches the layers and repeats the change on the
 * wrapped overlay, between one Modifying and one Modified. Attached layers point back through
 * Overlay, and their changes are forwarded as the overlay's. The XML holds the tile cache flag and
 * each persistable layer with its type and assembly file name, and reading rebuilds the layers
 * from them.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Collections;
using Obvetor.Geo.Common.Framework;
using Obvetor.Geo.Common.Helpers;
using Obvetor.MapaSTv3.Core.Layers;
using ThinkGeo.MapSuite.Core;
using ThinkGeo.MapSuite.DesktopEdition;

namespace Obvetor.MapaSTv3.Core.Overlays
{
  /// <summary>
  /// Wraps a Map Suite layer overlay. Its layer list is kept in step with the wrapped overlay's
  /// layers, each layer knows this overlay as its Overlay, and a change in a layer is reported as
  /// a change of the overlay.
  /// </summary>
  public class LayerOverlayWrp : OverlayWrp
  {
    private readonly GeoList<LayerWrp> layers = new GeoList<LayerWrp>();
    private string attribution;

    public LayerOverlayWrp()
    {
      OverlayCore = new LayerOverlay();
      // Subscribed after OverlayCore is set, since the handler writes to LayerOverlayCore.
      layers.ListChanged += new GeoListChangedEventHandler<LayerWrp>(Layers_ListChanged);
    }

    public GeoList<LayerWrp> Layers
    {
      get { return layers; }
    }

    public LayerOverlayManager OverlayManager { get; set; }

    public bool TileCacheEnabled
    {
      get { return LayerOverlayCore.TileCacheEnabled; }
      set
      {
        if (LayerOverlayCore.TileCacheEnabled != value)
        {
          OnModifying(EventArgs.Empty);
          LayerOverlayCore.TileCacheEnabled = value;
          OnModified(EventArgs.Empty);
        }
      }
    }

    /// <summary>The text that names the source of the overlay's maps.</summary>
    public string Attribution
    {
      get { return attribution; }
      // Plain field: setting it raises no Modifying or Modified, and the XML methods here do not
      // store it.
      set { attribution = value; }
    }

    private LayerOverlay LayerOverlayCore
    {
      get { return OverlayCore as LayerOverlay; }
    }

    protected override void WriteXmlCore(XElement xmlElement)
    {
      base.WriteXmlCore(xmlElement);
      xmlElement.Add(new XElement("tileCacheEnabled", ConvertHelper.ToString(TileCacheEnabled, true)));

      XElement layersElement = new XElement("layers");
      // Layers whose IsPersistable is false are left out of the XML, so a read does not bring them
      // back.
      foreach (LayerWrp layer in layers.Where(item => item.IsPersistable))
      {
        XElement layerElement = new XElement("layer");
        layerElement.Add(new XAttribute("type", layer.GetType().ToString()));
        layerElement.Add(new XAttribute("assembly", Path.GetFileName(layer.GetType().Assembly.Location)));
        layer.WriteXml(layerElement);
        layersElement.Add(layerElement);
      }
      xmlElement.Add(layersElement);
    }

    /// <summary>
    /// Each layer is made from the type and assembly it was written with; the assembly is looked
    /// for in the startup folder only.
    /// </summary>
    protected override void ReadXmlCore(XElement xmlElement)
    {
      base.ReadXmlCore(xmlElement);
      XElement tileCacheEnabledElement = xmlElement.Element("tileCacheEnabled");
      if (tileCacheEnabledElement != null)
        TileCacheEnabled = ConvertHelper.ToBool(tileCacheEnabledElement.Value);

      // Clearing runs the Clear branch of Layers_ListChanged, which detaches the old layers and
      // empties the wrapped overlay; they are not disposed here. Without a layers element the list
      // stays empty.
      layers.Clear();
      XElement layersElement = xmlElement.Element("layers");
      if (layersElement == null) return;
      foreach (XElement layerElement in layersElement.Elements("layer"))
      {
        string typeName = layerElement.Attribute("type").Value;
        string assemblyName = Path.GetFileName(layerElement.Attribute("assembly").Value);
        // Only the assembly's file name was stored, so it is loaded from the startup folder. A
        // missing file or type throws, and so does a layer element without a type or assembly
        // attribute.
        Type layerType = Assembly.LoadFrom(Path.Combine(GeoFramework.ApplicationInfo.StartupPath, assemblyName)).GetType(typeName, true);
        if (!typeof(LayerWrp).IsAssignableFrom(layerType))
          throw new InvalidDataException(string.Format("Type '{0}' is not a layer type.", typeName));
        LayerWrp layer = (LayerWrp)Activator.CreateInstance(layerType);
        // The layer is read before Add, while it is not yet attached, so changes made while
        // reading are not forwarded. Add then attaches it and appends it to the wrapped overlay.
        layer.ReadXml(layerElement);
        layers.Add(layer);
      }
    }

    protected override void DisposeCore()
    {
      // Walks a copy, so a layer that leaves Layers while disposing does not break the loop. The
      // layers go before the wrapped overlay.
      foreach (LayerWrp layer in layers.ToList())
        layer.Dispose();
      base.DisposeCore();
    }

    private void Layers_ListChanged(object sender, GeoListChangedEventArgs<LayerWrp> args)
    {
      // Both events are raised once per list change, whatever the number of items. Actions not
      // handled below change nothing but still raise both.
      OnModifying(EventArgs.Empty);
      switch (args.Action)
      {
        case GeoListAction.Add:
        case GeoListAction.Insert:
          int index = args.Index;
          foreach (LayerWrp layer in args.Items)
          {
            Attach(layer);
            // Each inserted item takes the next index, so a batch keeps its order: inserting A and
            // B at 1 into X, Y gives X, A, B, Y. An index below 0 or past the end appends instead.
            if (args.Action == GeoListAction.Insert && index >= 0 && index <= LayerOverlayCore.Layers.Count)
              InsertCore(index++, (Layer)layer);
            else
              LayerOverlayCore.Layers.Add((Layer)layer);
          }
          break;
        case GeoListAction.Remove:
          foreach (LayerWrp layer in args.Items)
          {
            Detach(layer);
            LayerOverlayCore.Layers.Remove((Layer)layer);
          }
          break;
        case GeoListAction.Clear:
          foreach (LayerWrp layer in args.Items)
            Detach(layer);
          LayerOverlayCore.Layers.Clear();
          break;
      }
      OnModified(EventArgs.Empty);
    }

    private void InsertCore(int index, Layer layer)
    {
      // Rebuilds the whole collection from a copy with the layer inserted, so each insert clears
      // and re-adds every layer.
      var coreLayers = LayerOverlayCore.Layers.ToList();
      coreLayers.Insert(index, layer);
      LayerOverlayCore.Layers.Clear();
      foreach (Layer item in coreLayers)
        LayerOverlayCore.Layers.Add(item);
    }

    private void Attach(LayerWrp layer)
    {
      layer.Overlay = this;
      layer.Modifying += Layer_Modifying;
      layer.Modified += Layer_Modified;
    }

    private void Detach(LayerWrp layer)
    {
      layer.Modifying -= Layer_Modifying;
      layer.Modified -= Layer_Modified;
      // Overlay is reset only while it still points here, so a layer already attached elsewhere
      // keeps that link.
      if (layer.Overlay == this)
        layer.Overlay = null;
    }

    private void Layer_Modifying(object sender, EventArgs e)
    {
      OnModifying(EventArgs.Empty);
    }

    private void Layer_Modified(object sender, EventArgs e)
    {
      OnModified(EventArgs.Empty);
    }
  }
}
