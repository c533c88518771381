/*
 * Finds or builds the map feature layer for a requested layer kind and makes sure it sits in the
 * shared SWD overlay, and also disposes the form's components. A lookup first scans the map's
 * current overlay layers for the matching wrapper type and exact name. If nothing matches, the
 * factory creates a layer, which is named, subscribed to the form's feature-source events, and set
 * up from the logged user's certificates and the map configuration. Every returned layer, found or
 * new, then gets an overlay if it lacks one, and the layers manager is refreshed.
 */
using DevExpress.XtraEditors;
using System;
using System.Linq;
using System.Windows.Forms;
using Obvetor.MapaSTv3.CommunicationService;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Overlays;
using Obvetor.MapaSTv3.Core.Sources.Filters;
using Obvetor.MapaSTv3.Core.Sources.Filters.Sections;
using Obvetor.MapaSTv3.Gui.Forms;
using Obvetor.ObraTix.GUIFramework;
using DevExpress.XtraBars;
using Obvetor.MapaSTv3.Core.Sources;
using Obvetor.Geo.Common.Threading;
using Obvetor.MapaSTv3.Core;
using Obvetor.MapaSTv3.Gui.Controls.Map;
using Obvetor.MapaSTv3.Gui.Framework;

namespace Obvetor.MapaSTv3 {
  public partial class MapMainForm : MainForm, IMainGeoForm, IBackgroundOperationSupporter 
  {

    /// <summary>
    /// An existing layer is reused only when layerName is non-empty and a layer of the kind's
    /// wrapper type has exactly that name. With an empty name, each call builds and returns a new
    /// layer.
    /// </summary>
    private SwdFeatureLayerWrp GetSwdFeatureLayer(SwdAppFeatureLayerKind swdFeatureLayerKind, string layerName)
    {
      SwdFeatureLayerWrp swdFeatureLayer = null;
      // A null or empty name skips the lookup, so swdFeatureLayer stays null and the creation
      // branch below always runs.
      if (!string.IsNullOrEmpty(layerName)) {
        switch (swdFeatureLayerKind) {
          case SwdAppFeatureLayerKind.Ou: {
              // If several layers share the type and name, FirstOrDefault returns the first one in
              // GetLayers order.
              swdFeatureLayer = mapViewer.OverlaysManager.GetLayers().FirstOrDefault(item => item is GalneniaOuFeatureLayerWrp && item.Name == layerName) as SwdFeatureLayerWrp;
              break;
            }
          case SwdAppFeatureLayerKind.Bsis: {
              swdFeatureLayer = mapViewer.OverlaysManager.GetLayers().FirstOrDefault(item => item is GalneniaSisFeatureLayerWrp && item.Name == layerName) as SwdFeatureLayerWrp;
              break;
            }
          case SwdAppFeatureLayerKind.Reports: {
              swdFeatureLayer = mapViewer.OverlaysManager.GetLayers().FirstOrDefault(item => item is GalneniaRepFeatureLayerWrp && item.Name == layerName) as SwdFeatureLayerWrp;
              break;
            }
          case SwdAppFeatureLayerKind.Incidents: {
              swdFeatureLayer = mapViewer.OverlaysManager.GetLayers().FirstOrDefault(item => item is GalneniaIncFeatureLayerWrp && item.Name == layerName) as SwdFeatureLayerWrp;
              break;
            }
          case SwdAppFeatureLayerKind.CprIncidents: {
              swdFeatureLayer = mapViewer.OverlaysManager.GetLayers().FirstOrDefault(item => item is GalneniaIncCprFeatureLayerWrp && item.Name == layerName) as SwdFeatureLayerWrp;
              break;
            }
        }
      }
      // Setup in this block applies only to newly created layers; a layer found by the lookup is
      // returned without being renamed, resubscribed or reconfigured.
      if (swdFeatureLayer == null) {
        switch (swdFeatureLayerKind) {
          case SwdAppFeatureLayerKind.Ou: {
              // Every kind is created through the factory in SwdFilterMode.Identifiers mode, and
              // only the wrapped Layer is kept.
              swdFeatureLayer = CoreFramework.LayersFactory.GetSwdFeatureLayer<GalneniaOuFeatureLayerWrp>(SwdFilterMode.Identifiers).Layer;
              swdFeatureLayer.Name = "SWD Jednostki";
              break;
            }
          case SwdAppFeatureLayerKind.Bsis: {
              swdFeatureLayer = CoreFramework.LayersFactory.GetSwdFeatureLayer<GalneniaSisFeatureLayerWrp>(SwdFilterMode.Identifiers).Layer;
              swdFeatureLayer.Name = "SWD SiS";
              break;
            }
          case SwdAppFeatureLayerKind.Reports: {
              swdFeatureLayer = CoreFramework.LayersFactory.GetSwdFeatureLayer<GalneniaRepFeatureLayerWrp>(SwdFilterMode.Identifiers).Layer;
              swdFeatureLayer.Name = "SWD Meldunki Ewid";
              break;
            }
          case SwdAppFeatureLayerKind.Incidents: {
              swdFeatureLayer = CoreFramework.LayersFactory.GetSwdFeatureLayer<GalneniaIncFeatureLayerWrp>(SwdFilterMode.Identifiers).Layer;
              swdFeatureLayer.Name = "SWD Wyjazdy";
              break;
            }
          case SwdAppFeatureLayerKind.CprIncidents: {
              swdFeatureLayer = CoreFramework.LayersFactory.GetSwdFeatureLayer<GalneniaIncCprFeatureLayerWrp>(SwdFilterMode.Identifiers).Layer;
              swdFeatureLayer.Name = "SWD Wyjazdy CPR";
              break;
            }
          // An unknown kind passes through the lookup switch without a match and leaves the layer
          // null, so it ends up here and throws.
          default: {
              throw new NotSupportedException("Brak wsparcia dla warstwy typu: " + swdFeatureLayerKind.ToString());
            }
        }
        // The caller's name replaces the default, so a later call with the same kind and name
        // finds this layer through the lookup.
        if (!string.IsNullOrEmpty(layerName)) {
          swdFeatureLayer.Name = layerName;
        }
        // Each handler is removed before it is added, so it stays subscribed only once even if the
        // feature source was already wired.
        swdFeatureLayer.FeatureSource.FeaturesModified -= SwdFeatureSource_FeaturesModified;
        swdFeatureLayer.FeatureSource.FeaturesModified += SwdFeatureSource_FeaturesModified;
        swdFeatureLayer.FeatureSource.FeaturesReloading -= SwdFeatureSource_FeaturesReloading;
        swdFeatureLayer.FeatureSource.FeaturesReloading += SwdFeatureSource_FeaturesReloading;
        swdFeatureLayer.FeatureSource.FeaturesReloaded -= SwdFeatureSource_FeaturesReloaded;
        swdFeatureLayer.FeatureSource.FeaturesReloaded += SwdFeatureSource_FeaturesReloaded;
        //sekcja filtrująca sis-y wg uprawnień
        var filterSection = swdFeatureLayer.FeatureSource.Filter.FilterSections.FirstOrDefault(item => item is SisFilterSection) as SisFilterSection;
        if (filterSection != null) {
          // Both flags are read from the logged user's certificates once, when the layer is
          // created.
          filterSection.ChildSisEnabled = CoreFramework.LoggedUser.HasCertificate(MapModule.AvluChildUnits);
          filterSection.OtherSisEnabled = CoreFramework.LoggedUser.HasCertificate(MapModule.AvluOtherUnits);
        }
        //włącz/wyłącz wyświetlanie nieaktualnych SIS
        var swdFeatureSource = swdFeatureLayer.FeatureSource as SisFeatureSourceWrp;
        // Only feature sources of type SisFeatureSourceWrp take the current outdated-SIS
        // visibility setting.
        if (swdFeatureSource != null) {
          swdFeatureSource.OutdatedSisEnabled = Gui.Framework.GuiFramework.MapConfigEntry.MapConfig.General.OutdatedSisVisible;
        }
      }
      // A layer with no overlay is added to the overlay that GetLayerOverlay returns for one fixed
      // name, so all kinds share that overlay.
      if (swdFeatureLayer.Overlay == null) {
        var layerOverlay = GetLayerOverlay<SwdLayerOverlayWrp>("Powłoka SWD-ST");
        layerOverlay.Layers.Add(swdFeatureLayer);
      }
      // Runs after every call, including one that only found an existing layer.
      RefreshLayersManager();
      return swdFeatureLayer;
    }
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {

      // The form's components are disposed only on an explicit dispose, and the base call always
      // follows.
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
