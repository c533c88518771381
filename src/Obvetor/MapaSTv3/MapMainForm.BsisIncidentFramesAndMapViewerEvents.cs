/*
 * Event handlers of the main map form react to incoming BSIS and incident frames and to map viewer
 * events. Each frame handler collects the map layers of the matching type that are not listed in
 * reloadingLayerIds and that have data. It turns the frame's command number into a set of changed
 * or deleted record ids, or into a full reload, and applies that to every collected layer. The
 * viewer handlers keep the status bar, the legend, the feature grids, the ribbon buttons and the
 * internal routing and service-area layers in step with the map, and they run only when the viewer
 * raises the matching event. The project-loaded handler also drops layers whose module certificate
 * the logged user lacks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Collections;
using Obvetor.Geo.Common.Framework;
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.Projection;
using Obvetor.Geo.Common.Threading;
using Obvetor.Geo.Gui;
using Obvetor.Geo.Gui.Dialogs;
using Obvetor.MapaSTv3.Core;
using Obvetor.MapaSTv3.Core.Configuration.Global;
using Obvetor.MapaSTv3.Core.Drawing;
using Obvetor.MapaSTv3.Core.Drawing.ZoomLevel;
using Obvetor.MapaSTv3.Core.Features;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Geocoding;
using Obvetor.MapaSTv3.Core.Helpers;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Overlays;
using Obvetor.MapaSTv3.Core.Routing;
using Obvetor.MapaSTv3.Core.Shapes;
using Obvetor.MapaSTv3.Core.Sources;
using Obvetor.MapaSTv3.Core.Sources.Filters;
using Obvetor.MapaSTv3.Gui.Controls.Features;
using Obvetor.MapaSTv3.Gui.Controls.Layers;
using Obvetor.MapaSTv3.Gui.Controls.Map;
using Obvetor.MapaSTv3.Gui.Controls.Map.ExtentManager;
using static Obvetor.XACCv3.Frames.XBSISFrame;
using static Obvetor.XACCv3.Frames.XIncidentFrame;
using Obvetor.MapaSTv3.Gui.Forms;
using Obvetor.MapaSTv3.Gui.Framework;
using static Obvetor.MapaSTv3.Gui.Framework.GuiFramework;
using Obvetor.MapaSTv3.Gui.Properties;
using static Obvetor.ObraTix.Framework;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using ThinkGeo.MapSuite.Core;
using GeoRectangle = System.Drawing.Rectangle;
using ThinkGeo.MapSuite.DesktopEdition;
using Obvetor.MapaSTv3.Gui.Controls;
using DevExpress.XtraGrid.Columns;
using Obvetor.XACCv3.Frames.XLayerChanged;
using Obvetor.XACCv3.Frames.XSkipProcessing;
using Obvetor.Geo.Gui.Forms;
using DevExpress.XtraBars.Ribbon.Gallery;

namespace Obvetor.MapaSTv3
{
    /// <summary>
    /// Klasa formatki głównej modułu mapy 
    /// </summary>
    public partial class MapMainForm : Obvetor.ObraTix.GUIFramework.MainForm, IMainGeoForm, IBackgroundOperationSupporter
    {
        /// <summary>
        /// Metoda Analizująca ramkę danych BSIS przychodzącą
        /// </summary>
        /// <param name="obj">Obiekt zdarzenia</param>
        /// <param name="args">Argumenty zdarzenia</param>
        public void XACC_ProcessBSISFrame(object obj, XACCv3.FrameDataEventArgs args)
        {
            // Frames that arrive while the form is closing or the user is logging out are ignored,
            // so no layer or control that is being torn down is touched.
            if (IsDisposed || Disposing || LoggingOut)
                return;
            // The cast assumes the frame data for this handler is always XBSISData; other data
            // would make it throw.
            var data = (XBSISData)args.FrameData;
            // Layers listed in reloadingLayerIds are matched by their Id as text and skipped.
            // Layers whose feature source holds no features are skipped too, so an empty layer is
            // never reloaded by a frame.
            var bsisLayers = mapViewer.OverlaysManager.GetLayers<SisFeatureLayerWrp>(item =>
            {
                return !reloadingLayerIds.Any(r => r.Equals(item.Id.ToString())) &&
                       item.FeatureSource.GetCount() > 0;
            });
            if (bsisLayers.Any())
            {
                // After the switch, modifiedIds holds the ids to reload, or is null to mean a full
                // reload. deletedIds holds the ids as strings, the form RemoveFeatures takes.
                List<long> modifiedIds = new List<long>();
                List<string> deletedIds = new List<string>();
                // Command numbers not listed here leave both lists empty, so the loop below
                // changes nothing.
                switch (data.CommandNumber)
                {
                    case 2: //Dodanie
                    case 5: //Aktualizacja
                    case (int)XBSISData.XBSISCommands.SendChange: //Aktualizacja stanu
                        modifiedIds.Add(data.RecordID);
                        break;
                    case 3: //Usunięcie
                        deletedIds.Add(data.RecordID.ToString());
                        break;
                    // Setting the list to null, and not just leaving it empty, is what selects the
                    // full reload of each layer further down.
                    case 4:
                        modifiedIds = null;
                        break;
                }
                foreach (var layer in bsisLayers)
                {
                    // A deletion is applied to every collected layer. The layer does not have to
                    // hold that record.
                    if (deletedIds.Any())
                    {
                        layer.FeatureSource.RemoveFeatures(deletedIds);
                    }
                    if (modifiedIds != null)
                    {
                        // An empty, non-null list means there is nothing to reload, as with a
                        // deletion or an unknown command.
                        if (modifiedIds.Any())
                        {
                            // A layer filtered by identifiers reloads only the changed ids it
                            // already shows. Example: a change to id 17 on a layer filtered to {5,
                            // 17} reloads {17}, and on a layer filtered to {5} it passes an empty
                            // sequence.
                            if (layer.FeatureSource.Filter.Mode == SwdFilterMode.Identifiers)
                            {
                                layer.FeatureSource.ReloadFeatures(modifiedIds.Intersect(layer.FeatureSource.Filter.Ids));
                            }
                            else
                            {
                                layer.FeatureSource.ReloadFeatures(modifiedIds);
                            }
                        }
                    }
                    else
                    {
                        // Full reload, reached only by command 4.
                        layer.FeatureSource.ReloadFeatures();
                    }
                }
            }
        }
        /// <summary>
        /// Metoda Analizująca ramkę danych Inc przychodzącą
        /// </summary>
        /// <param name="obj">Obiekt zdarzenia</param>
        /// <param name="args">Argumenty zdarzenia</param>
        public void XACC_ProcessIncFrame(object obj, XACCv3.FrameDataEventArgs args)
        {
            // Same shutdown guard as the BSIS handler.
            if (IsDisposed || Disposing || LoggingOut)
                return;
            XIncidentData data = (XIncidentData)args.FrameData;
            // Only incident layers with ongoing incidents take part, besides skipping layers in
            // reloadingLayerIds. The BSIS part further down is independent of whether this finds
            // any layer.
            var incLayers = mapViewer.OverlaysManager.GetLayers<IncFeatureLayerWrp>(item =>
            {
                return !reloadingLayerIds.Any(r => r.Equals(item.Id.ToString())) && item.FeatureSource.HasOngoingIncidents;
            });
            if (incLayers.Any())
            {
                List<long> modifiedIds = new List<long>();
                List<string> deletedIds = new List<string>();
                // The numbering differs from the BSIS handler: here 1 and 2 reload one record, 3
                // deletes it and 4 reloads everything. Command 5 leaves both lists empty, so the
                // incident layers stay as they are and only the BSIS step below can react to it.
                switch (data.CommandNumber)
                {
                    case 1: //Dodanie
                    case 2: //Aktualizacja
                        modifiedIds.Add(data.RecordID);
                        break;
                    case 3: //Usunięcie
                        deletedIds.Add(data.RecordID.ToString());
                        break;
                    case 4:
                        modifiedIds = null;
                        break;
                }
                foreach (var layer in incLayers)
                {
                    // Deletion and reload follow the same rules as for BSIS layers. Removals go to
                    // every selected layer, and identifier-filtered layers reload only the ids in
                    // their filter.
                    if (deletedIds.Any())
                    {
                        layer.FeatureSource.RemoveFeatures(deletedIds);
                    }
                    if (modifiedIds != null)
                    {
                        if (modifiedIds.Any())
                        {
                            if (layer.FeatureSource.Filter.Mode == SwdFilterMode.Identifiers)
                            {
                                layer.FeatureSource.ReloadFeatures(modifiedIds.Intersect(layer.FeatureSource.Filter.Ids));
                            }
                            else
                            {
                                layer.FeatureSource.ReloadFeatures(modifiedIds);
                            }
                        }
                    }
                    else
                    {
                        layer.FeatureSource.ReloadFeatures();
                    }
                }
            }
            //Jeżeli jest to access, a komenda ma numer 5, zmiana zdarzenia ma wpływ 
            //na informacje BSIS powiązane ze zdarzeniem
            if (FactoryProvider.DBProviderKind == DBAccess.Implementation.ObvetorDBProviderKind.Unknown && data.CommandNumber == 5)
            {
                // BSIS layers are selected with the same rule as in XACC_ProcessBSISFrame, so
                // empty or reloading layers are left alone.
                var bsisLayers = mapViewer.OverlaysManager.GetLayers<SisFeatureLayerWrp>(item =>
                {
                    return !reloadingLayerIds.Any(r => r.Equals(item.Id.ToString())) &&
                           item.FeatureSource.GetCount() > 0;
                });
                if (bsisLayers.Any())
                {
                    // The related BSIS ids are fetched once per frame, and only when at least one
                    // BSIS layer qualifies, so no service call is made otherwise.
                    List<long> bsisModifiedIds = ServicesFactory.GetMapsService().GetBsisIdsByIncidentId(data.RecordID);
                    foreach (var layer in bsisLayers)
                    {
                        // An empty id list reloads nothing, and there is no full-reload path here.
                        if (bsisModifiedIds.Any())
                        {
                            if (layer.FeatureSource.Filter.Mode == SwdFilterMode.Identifiers)
                            {
                                layer.FeatureSource.ReloadFeatures(bsisModifiedIds.Intersect(layer.FeatureSource.Filter.Ids));
                            }
                            else
                            {
                                layer.FeatureSource.ReloadFeatures(bsisModifiedIds);
                            }
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Metoda obsługuje zdarzenie, informujące, o zmianie bieżącej pozycji kursora na mapie.
        /// </summary>
        /// <param name="sender">Nadawca zdarzenia.</param>
        /// <param name="e">Argumenty zdarzenia.</param>
        private void MapViewer_CurrentCoordinatesChanged(object sender, CoordinatesEventArgs e)
        {
            // The coordinate texts come preformatted from the event arguments and are only
            // prefixed here.
            labLocationX.Caption = "X= " + e.LongitudeText;
            labLocationY.Caption = "Y= " + e.LatitudeText;
            // Odświeżam wysokość paska, ponieważ rozmiar tekstu jest zmienny.
            rbnStatusBar.Refresh();

            //czyszczenie linii odleglosci od ostatniego punktu miniaturki na wykresie na dojezdzie
            mapViewer.OverlaysManager.InternalOverlay.HighlightLayer.ClearHighlight(lastChartPointHit.Item2);
            lastChartPointHit = System.Tuple.Create(new Vertex3D(), default(Feature));
        }

        /// <summary>
        /// Metoda obsługuje zdarzenie informujące, o zmianie zakresu wyświetlanego obrazu mapy.
        /// </summary>
        /// <param name="sender">Nadawca zdarzenia.</param>
        /// <param name="e">Argumenty zdarzenia.</param>
        void MapViewer_CurrentExtentChanged(object sender, CurrentExtentChangedWinformsMapEventArgs e)
        {
            // Odświeżam wysokość paska, ponieważ rozmiar tekstu jest zmienny.
            if ((int)prevMapScale != (int)mapViewer.CurrentScale)
            {
                // Scales are compared after truncation to int, so 5000.4 followed by 5000.9 counts
                // as no change and skips this whole block. prevMapScale is stored before the work
                // so the next event compares against the new scale.
                prevMapScale = mapViewer.CurrentScale;
                // The caption is built from the zoom level the viewer reports, wrapped by
                // ZoomLevelWrp, not from the raw scale.
                var zoomLevel = ZoomLevelWrp.FromZoomLevel(mapViewer.GetCurrentZoomLevel());
                menuZoomLevel.Caption = GeoHelper.GetScaleDescription(zoomLevel.Name, zoomLevel.Scale);
                rbnStatusBar.Refresh();
                // The legend is refreshed only on a real scale change, not on every pan.
                this.RefreshLegend();
            }
            // The WMS layers panel is redrawn on any extent change while it is shown, including
            // pans that keep the scale.
            if (pnlObvetorWmsLayers.Visible)
            {
                pnlObvetorWmsLayers.Refresh();
            }
        }

        /// <summary>
        /// Metoda obsługuje zdarzenie, informujące o wciśnięciu klawisza, kiedy nakładka mapy jest aktywna.
        /// </summary>
        /// <param name="sender">Nadawca zdarzenia.</param>
        /// <param name="e">Argumenty zdarzenia.</param>
        void MapViewer_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Escape both ends the current map interaction and hides any message the viewer is
                // showing.
                case Keys.Escape:
                    mapInteractionManager.StopInteraction();
                    mapViewer.ClearMessage();
                    break;
                case Keys.F11:
                    // F11 only flips the configuration flag. Switching the window itself is left
                    // to whatever reads that flag.
                    MapConfigEntry.MapConfig.Gui.FullScreenEnabled = !MapConfigEntry.MapConfig.Gui.FullScreenEnabled;
                    break;
            }
        }

        /// <summary>
        /// Metoda obsługuje zdarzenie, informujące, o puszczeniu przycisku myszy, kiedy nakładka mapy jest aktywna.
        /// </summary>
        /// <param name="sender">Nadawca zdarzenia.</param>
        /// <param name="e">Argumenty zdarzenia.</param>
        void MapViewer_MouseUp(object sender, MouseEventArgs e)
        {
            // Other mouse buttons do not trigger the followed-feature check.
            if (e.Button == MouseButtons.Left)
            {
                this.CheckFollowedFeature();
            }
        }

        /// <summary>
        /// Metoda obsługuje zdarzenie zakończenia rysowania elementów nakładki na obrazie mapy.
        /// </summary>
        /// <param name="sender">Nadawca zdarzenia.</param>
        /// <param name="e">Parametry zdarzenia.</param>
        void MapViewer_OverlaysDrawn(object sender, OverlaysDrawnWinformsMapEventArgs e)
        {
            // The WMS panel is kept in sync after every overlay redraw as well as after extent
            // changes.
            if (pnlObvetorWmsLayers.Visible)
            {
                pnlObvetorWmsLayers.Refresh();
            }
        }

        /// <summary>
        /// Odświeżanie kontrolki dostępnych obszarów, po zmianie w zbiorze warstw aktualnego layerTreeView-a.
        /// </summary>
        /// <param name="sender">Nadawca zdarzenia.</param>
        /// <param name="args">Parametry zdarzenia.</param>
        void MapViewer_OverlaysManager_LayersChanging(object sender, GeoListChangingEventArgs<LayerWrp> args)
        {
            // Only additions are handled; removals and other actions pass through unchanged.
            if (args.Action == GeoListAction.Add)
            {
                // During form initialization the managers are not refreshed for each added layer.
                if (Initializing)
                {
                    return;
                }
                // Only the items being added are passed on, filtered by type, so the features
                // manager and the GPS grid get just the new feature layers and SIS layers.
                this.RefreshFeaturesManager(args.Items.OfType<FeatureLayerWrp>());
                this.RefreshGpsGrid(args.Items.OfType<SisFeatureLayerWrp>());
            }
        }

        /// <summary>
        /// Zdarzenie obługi czyszczenia mapy
        /// </summary>
        /// <param name="sender">Nadawca zdarzenia</param>
        /// <param name="e">Argumenty zdarzenia</param>
        void MapViewer_ProjectsManager_MapCleared(object sender, EventArgs e)
        {

            // The layers manager is refreshed first. Each other panel is then emptied only if it
            // has been created, which is why each one is checked for null.
            RefreshLayersManager();

            if (ctrlFeaturesManager != null)
            {
                ctrlFeaturesManager.ClearFeatures(FeaturesManagerControl.FeaturesMode.Global);
                ctrlFeaturesManager.ClearFeatures(FeaturesManagerControl.FeaturesMode.Found);
            }
            if (ctrlGpsFeatures != null)
            {
                ctrlGpsFeatures.DataSource = null;
            }

            if (ctrlInfo != null && ctrlInfo.InformationsEdit != null)
            {
                ctrlInfo.InformationsEdit.InfoContent.Sections.Clear();
                ctrlInfo.InformationsEdit.RefreshContents();
            }

            // Czyszczenie tras modułu drogowego
            if (mapViewer.RoutingManager != null)
            {
                // The routing manager can be absent, so routes are cleared only when it exists.
                mapViewer.RoutingManager.ClearRoutes(false, false);
            }

            if (ctrlSisFeatures != null)
            {
                ctrlSisFeatures.DataSource = null;
            }
        }

        /// <summary>
        /// Zdarzenie obsługi wczytania projektu
        /// </summary>
        /// <param name="sender">Nadawca zdarzenia</param>
        /// <param name="e">Argumenty zdarzenia</param>
        void MapViewer_ProjectsManager_ProjectLoaded(object sender, EventArgs e)
        {
            // Order matters: the layers manager and layer initialization run before the feature
            // sources are reloaded and before the certificate check removes layers.
            this.RefreshLayersManager();

            this.InitializeLayers(this.mapViewer.OverlaysManager.GetLayers());

            // Pobranie plików incydentów i pozycji SIS i odświezenie list w tabelach nakładki "Elementy mapy".
            var featureLayers = this.mapViewer.OverlaysManager.GetLayers<FeatureLayerWrp>().ToList();
            // Only Swd feature layers are reloaded here, each with a full ReloadFeatures call.
            featureLayers.OfType<SwdFeatureLayerWrp>().ToList().ForEach(item => item.FeatureSource.ReloadFeatures());

            // Przeszukanie nakładek "Wstążki" modułu.
            var allLayers = this.mapViewer.OverlaysManager.GetLayers();
            // Every button link in every group of the predefined layers ribbon page takes part,
            // and each button's Tag is expected to carry its layer template configuration.
            var predefinedLayerLinks = rbnPgPredefinedLayers.Groups.Cast<RibbonPageGroup>().SelectMany(item => item.ItemLinks.Cast<BarItemLink>());
            foreach (var link in predefinedLayerLinks)
            {
                // Sprawdzenie, czy kod nakładki jest pusty, co się może zdarzyć, kiedy projekt nie
                // zawiera definicji, którą nakładkę wprowadzono do mapy w trybie "Warstwy predefiniowane".
                var predefinedLayerConfig = link.Item.Tag as ILayerTemplateConfig;
                // A button ends up pressed only when a layer with the configured LayerId is loaded
                // and visible, so buttons for absent or hidden layers are released.
                LayerWrp layer = allLayers.Where(item => item.Id == predefinedLayerConfig.LayerId).FirstOrDefault();
                (link.Item as BarButtonItem).Down = layer != null && layer.IsVisible;
            }

            //Sprawdzenie czy wszystkie załadowane warstwy mogą zostać wczytane
            List<LayerWrp> layersToRemove = new List<LayerWrp>();
            // A layer is dropped when the logged user lacks the certificate for its module. WMS
            // layers pointing at the ObvetorWms configuration need the ObvetorWms certificate
            // and every other WMS layer needs the general WMS one. Database feature or raster
            // layers need the DB certificate, TsLog layers need the TsLog one, and PspOtherSis
            // layers need the PspOtherSis one. Layers matching none of these are always kept.
            foreach (LayerOverlayWrp itemOverlayWrp in mapViewer.OverlaysManager.Overlays)
            {
                // The loop walks a copy of each overlay's layer list, so the Remove below does not
                // break the enumeration.
                foreach (LayerWrp itemLayerWrp in itemOverlayWrp.Layers.ToList())
                {
                    bool check = false;
                    // Each test can only set check to true, never back to false. A layer that
                    // matches any rule is removed, whatever the later rules say.
                    check = (itemLayerWrp is WmsRasterLayerWrp && (itemLayerWrp as WmsRasterLayerWrp).RasterSource.WmsClient != null && (((itemLayerWrp as WmsRasterLayerWrp).RasterSource.WmsClient.WebMapService.UrlConfig.Id != UrlsGlobalConfigEntry.ObvetorWmsConfig.Id && !CoreFramework.LoggedUser.HasCertificate(MapModule.Wms)))) ? true : check;
                    check = (itemLayerWrp is WmsRasterLayerWrp && (itemLayerWrp as WmsRasterLayerWrp).RasterSource.WmsClient != null && (((itemLayerWrp as WmsRasterLayerWrp).RasterSource.WmsClient.WebMapService.UrlConfig.Id == UrlsGlobalConfigEntry.ObvetorWmsConfig.Id && !CoreFramework.LoggedUser.HasCertificate(MapModule.ObvetorWms)))) ? true : check;
                    check = ((itemLayerWrp is DbFeatureLayerWrp || itemLayerWrp is DbRasterLayerWrp) && !CoreFramework.LoggedUser.HasCertificate(MapModule.SqlServer)) ? true : check;
                    check = (itemLayerWrp is TsLogFeatureLayerWrp && !CoreFramework.LoggedUser.HasCertificate(MapModule.GpsHistory)) ? true : check;
                    check = (itemLayerWrp is GalneniaOtherSisFeatureLayerWrp && !CoreFramework.LoggedUser.HasCertificate(MapModule.PspOtherSis)) ? true : check;

                    if (check)
                    {
                        itemOverlayWrp.Layers.Remove(itemLayerWrp);
                        layersToRemove.Add(itemLayerWrp);
                    }
                }
            }
            // featureLayers was captured before the certificate removal, and that list is the one
            // used for both refreshes.
            RefreshFeaturesManager(featureLayers);
            RefreshGpsGrid(featureLayers.OfType<SisFeatureLayerWrp>());
            // A single warning lists the description of every removed layer, one per line, and it
            // is shown only when at least one layer was removed.
            if (layersToRemove.Any())
            {
                string msg = "Następujące warstwy nie mogą zostać wczytane, ponieważ zakończył się okres ważności certyfikatów:" + Environment.NewLine + Environment.NewLine;

                foreach (var itemLayerWrp in layersToRemove)
                {
                    msg += itemLayerWrp.GetDescription() + Environment.NewLine;
                }
                GeoMessageBox.ShowWarning(msg);
            }
            // The tree expansion state stored with the project is copied to the layers manager
            // control last.
            this.ctrlLayersManager.LayersTreeExpanded = this.mapViewer.OverlaysManager.LayersTreeExpanded;

        }

        /// <summary>
        /// Zdarzenie obsługi wyznaczania trasy
        /// </summary>
        /// <param name="sender">Nadawca zdarzenia</param>
        /// <param name="e">Wartość zdarzenia</param>
        void MapViewer_RoutingManager_RouteFound(object sender, ReadOnlyValueEventArgs<RoutingResult> e)
        {
            // A null result means routing failed, which the else branch reports.
            RoutingResult result = e.Value;
            if (result != null)
            {
                // The start and end points are reassigned only when none is set or the new one
                // differs in 2D, so a marker already at the same place is left as it is.
                if (mapViewer.OverlaysManager.InternalOverlay.RoutingLayer.StartPoint == null || !result.RoutePoints.StartPoint.Equal2D(mapViewer.OverlaysManager.InternalOverlay.RoutingLayer.StartPoint))
                {
                    mapViewer.OverlaysManager.InternalOverlay.RoutingLayer.StartPoint = result.RoutePoints.StartPoint;
                }
                if (mapViewer.OverlaysManager.InternalOverlay.RoutingLayer.EndPoint == null || !result.RoutePoints.EndPoint.Equal2D(mapViewer.OverlaysManager.InternalOverlay.RoutingLayer.EndPoint))
                {
                    mapViewer.OverlaysManager.InternalOverlay.RoutingLayer.EndPoint = result.RoutePoints.EndPoint;
                }
                // The layer keeps exactly one route: earlier routes are cleared before the new one
                // is added.
                mapViewer.OverlaysManager.InternalOverlay.RoutingLayer.Routes.Clear();
                mapViewer.OverlaysManager.InternalOverlay.RoutingLayer.Routes.Add(result.Route);
                // Distance is rounded to one decimal, so 12.345 shows as "12.3km", and the travel
                // time goes through ConvertHelper.ToMinutes.
                string RouteDescription = "Dystans: " + Math.Round(result.Distance, 1) + "km" + Environment.NewLine +
                          "Czas: " + ConvertHelper.ToMinutes(result.TravelTime);
                mapViewer.OverlaysManager.InternalOverlay.RoutingLayer.RouteDescription = RouteDescription;

                // The view zooms to the route geometry, treated as EPSG:2180, and always centers
                // and fits it. Only the internal overlay is then refreshed.
                mapViewer.ExtentManager.ZoomToShapes(new BaseShape[] { result.Route }, SridRepository.EPSG_2180, ExtentFollowMode.Always, ExtentFollowKind.CenterAndFit);
                mapViewer.Refresh(mapViewer.OverlaysManager.InternalOverlay, true);
            }
            else
            {
                // On failure any earlier route is removed before the warning, so a stale route is
                // not left on the map.
                mapViewer.OverlaysManager.InternalOverlay.RoutingLayer.Routes.Clear();
                mapViewer.Refresh(mapViewer.OverlaysManager.InternalOverlay, true);
                mapViewer.ShowMessage(GeoMessageKind.Warning, "Wyznaczanie trasy zakończyło się niepowodzeniem.");
            }
        }

        /// <summary>
        /// Zdarzenie obsługi wyznaczania obszaru dojazdu
        /// </summary>
        /// <param name="sender">Nadawca zdarzenia</param>
        /// <param name="e">Wartość zdarzenia</param>
        void MapViewer_RoutingManager_ServiceAreaFound(object sender, ReadOnlyValueEventArgs<ServiceAreaResult> e)
        {
            // This handler mirrors the route handler but has only a start point and a single
            // service area.
            ServiceAreaResult result = e.Value;
            if (result != null)
            {
                // The start point is replaced only when none is set or it differs in 2D.
                if (mapViewer.OverlaysManager.InternalOverlay.ServiceAreaLayer.StartPoint == null || !result.StartPoint.Equal2D(mapViewer.OverlaysManager.InternalOverlay.ServiceAreaLayer.StartPoint))
                {
                    mapViewer.OverlaysManager.InternalOverlay.ServiceAreaLayer.StartPoint = result.StartPoint;
                }
                mapViewer.OverlaysManager.InternalOverlay.ServiceAreaLayer.ServiceAreas.Clear();
                mapViewer.OverlaysManager.InternalOverlay.ServiceAreaLayer.ServiceAreas.Add(result.ServiceArea);
                // Example: Minutes 10 with PspIsochrone true gives "Obszar dojazdu", "w czasie
                // 10min." and "zgodny z KSRG" on three lines. With PspIsochrone false the last
                // line is left out.
                string ServiceAreaDescription = "Obszar dojazdu" + Environment.NewLine +
                          "w czasie " + result.Minutes + "min." + (result.PspIsochrone ? Environment.NewLine + "zgodny z KSRG" : string.Empty);
                mapViewer.OverlaysManager.InternalOverlay.ServiceAreaLayer.ServiceAreaDescription = ServiceAreaDescription;

                // The view is fitted to the service area polygon in EPSG:2180, then the internal
                // overlay is redrawn.
                mapViewer.ExtentManager.ZoomToShapes(new BaseShape[] { result.ServiceArea }, SridRepository.EPSG_2180, ExtentFollowMode.Always, ExtentFollowKind.CenterAndFit);
                mapViewer.Refresh(mapViewer.OverlaysManager.InternalOverlay, true);
            }
            else
            {
                // On failure the previous service area is removed before the warning is shown.
                mapViewer.OverlaysManager.InternalOverlay.ServiceAreaLayer.ServiceAreas.Clear();
                mapViewer.Refresh(mapViewer.OverlaysManager.InternalOverlay, true);
                mapViewer.ShowMessage(GeoMessageKind.Warning, "Wyznaczanie obszaru dojazdu zakończyło się niepowodzeniem.");
            }
        }

        /// <summary>
        /// Zdarzenie obsługi geokodowania
        /// </summary>
        /// <param name="sender">Nadawca zdarzenia</param>
        /// <param name="e">Argumenty zdarzenia</param>
        void MapViewer_GeocodingManager_GeocodingProvider_Geocoding(object sender, EventArgs e)
        {
            // The sender is expected to be a FeatureGeocodingProvider. Before each geocoding run
            // its sources are replaced with the current list from the geocoding manager, so layers
            // added or removed since the last run are taken into account.
            FeatureGeocodingProvider provider = sender as FeatureGeocodingProvider;
            provider.Sources.Clear();
            provider.Sources.AddRange(mapViewer.GeocodingManager.GetGeocodingSources());
        }

        /// <summary>
        /// Zdarzenie obsługi filtracji warstw dla informacji o zaznaczonym punkcie
        /// </summary>
        /// <param name="sender">Nadawca zdarzenia</param>
        /// <param name="args">Argumenty zdarzenia</param>
        private void MapViewer_InteractionOverlay_NearestFeatureSearchLayerFiltering(object sender, LayersEventArgs args)
        {
            // Only feature layers with IsInfoEnabled are kept. Raster layers and other non-feature
            // layers are always excluded.
            var infoLayers = args.Layers.Where(item => (item is FeatureLayerWrp && (item as FeatureLayerWrp).IsInfoEnabled)).ToList();
            // The list held by the event arguments is trimmed in place, so code reading
            // args.Layers after this handler sees only the layers that allow information.
            args.Layers.RemoveAll(item => !infoLayers.Contains(item));
        }
    }
}
