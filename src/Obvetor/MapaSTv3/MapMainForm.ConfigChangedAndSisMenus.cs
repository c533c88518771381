/*
 * Applies changed map settings to the viewer, its managers and the ribbon controls, and drives the
 * per-point SiS menus. MapConfig_ConfigChanged handles only the sections named in the event, then
 * redraws the map once. MenuMapViewer_BeforePopup searches the visible inc and ou feature layers
 * near the right-click point and passes the matches to the SiS drop-down buttons. The
 * DisplayMemberValueExtract handlers label each match. Picking a match starts a background fetch
 * by feature id, and the completion handler puts the resulting FeatureInfo list into
 * ctrlSisFeatures.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Obvetor.Geo.Common.Projection;
using Obvetor.Geo.Common.Threading;
using Obvetor.Geo.Gui.Controls.Editors;
using Obvetor.MapaSTv3.Core;
using Obvetor.MapaSTv3.Core.Configuration.Global;
using Obvetor.MapaSTv3.Core.Drawing.Styles;
using Obvetor.MapaSTv3.Core.Features;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Geocoding;
using Obvetor.MapaSTv3.Core.Info;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Search;
using Obvetor.MapaSTv3.Core.Sources;
using Obvetor.MapaSTv3.Gui.Controls.Drawing;
using Obvetor.MapaSTv3.Gui.Controls.Features;
using Obvetor.MapaSTv3.Gui.Controls.Info;
using Obvetor.MapaSTv3.Gui.Controls.Layers;
using Obvetor.MapaSTv3.Gui.Controls.Map;
using Obvetor.MapaSTv3.Gui.Controls.Map.Config;
using Obvetor.MapaSTv3.Gui.Forms;
using Obvetor.MapaSTv3.Gui.Framework;
using static Obvetor.ObraTix.Framework;
using Obvetor.ObraTix.GUIFramework;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using ThinkGeo.MapSuite.Core;
using ThinkGeo.MapSuite.DesktopEdition;

#endregion

// ReSharper disable CheckNamespace
namespace Obvetor.MapaSTv3
{
    // ReSharper restore CheckNamespace

    public partial class MapMainForm : MainForm, IMainGeoForm, IBackgroundOperationSupporter
    {
        /// <summary>
        /// Each block runs only when its section object is in e.ModifiedSections, so an event can
        /// apply any subset of sections. A single mapViewer.Refresh at the end redraws the map for
        /// all of them.
        /// </summary>
        private void MapConfig_ConfigChanged(object sender, MapConfigChangedEventArgs e)
        {
            if (e.ModifiedSections.Contains(GuiFramework.MapConfigEntry.MapConfig.General))
            {
                MapGeneralConfig cnf = GuiFramework.MapConfigEntry.MapConfig.General;{
                mapViewer.DistanceUnit                        = cnf.DistanceUnit;
                mapViewer.AreaUnit                            = cnf.AreaUnit;
                mapViewer.MapResizeMode                       = cnf.MapResizeMode;
                mapViewer.MouseWheelZoomMode                  = cnf.MouseWheelZoomMode;
                mapViewer.InteractionOverlay.NearestFeatureSearchingEnabled = cnf.FeaturesSearchEnabled;
                // The ribbon toggle is set from the same value as the viewer flag, so the button
                // state matches the setting that is in effect.
                btnInfoFeatures.Down                          = cnf.FeaturesSearchEnabled;
                mapViewer.FeaturesSearchManager.FeaturesSearchRadius      = cnf.FeaturesSearchRadius;
                mapViewer.FeaturesSearchManager.FeaturesSearchLimit       = cnf.FeaturesSearchLimit;
                mapViewer.InteractionOverlay.ShapeDimensionsDrawer.IsActive = cnf.ShapesDimensionsVisible;
                mapInteractionManager.ShowUserTips                        = cnf.UserTipsVisible;
                mapViewer.SpatialModeNegation = cnf.SpatialModeNegation;
                btnSpatialModeInvert.Down = cnf.SpatialModeNegation;
                mapViewer.SpatialMode = cnf.SpatialMode;
                btnSpatialMode.SelectedEnum = cnf.SpatialMode;
                // Converts megabytes to bytes in long arithmetic, e.g. 256 MB → 256 * 1024 * 1024
                // = 268,435,456. Because of the L suffixes, an int CacheSizeMB of 2048 or more
                // does not overflow 32 bits.
                CoreFramework.GeoBitmapTileCache.MaxSize = cnf.CacheSizeMB * 1024L * 1024L;}
            }

            if (e.ModifiedSections.Contains(GuiFramework.MapConfigEntry.MapConfig.Info))
            {
                MapInfoConfig cnf = GuiFramework.MapConfigEntry.MapConfig.Info; {         
                // EmptyFeatures is never passed to the info control; it is shown as Features.
                ctrlInfo.InfoKind = cnf.InfoKind == InfoKind.EmptyFeatures ? InfoKind.Features : cnf.InfoKind;
                ctrlInfo.InformationsEdit.InfoFormatter.DecimalDigitsCount = cnf.ValuesDecimalDigits;
                // The back colour is applied only when the simple view exists and a colour name is
                // set. An empty name keeps the current colour.
                if (ctrlInfo.InformationsEdit.Views != null && ctrlInfo.InformationsEdit.Views.SimpleView != null &&
                    !String.IsNullOrEmpty(cnf.BackColorName))
                    ctrlInfo.InformationsEdit.Views.SimpleView.BackColor = Color.FromName(cnf.BackColorName); }
            }

            if (e.ModifiedSections.Contains(GuiFramework.MapConfigEntry.MapConfig.Appearance))
            {
                // Appearance
                MapAppearanceConfig cnf = GuiFramework.MapConfigEntry.MapConfig.Appearance;{
                Color bgColor = cnf.BackgroundColor;
                // System.Drawing.Color is copied channel by channel into a GeoColor, so alpha is
                // kept in the background brush.
                mapViewer.BackgroundOverlay.BackgroundBrush    = new GeoSolidBrush(GeoColor.FromArgb(bgColor.A, bgColor.R, bgColor.G, bgColor.B));
                mapViewer.DrawingQuality                         = cnf.DrawingQuality;
                mapViewer.CompositingQuality                     = cnf.CompositingQuality;
                mapViewer.SmoothingMode                          = cnf.SmoothingMode; }
            }

            if (e.ModifiedSections.Contains(GuiFramework.MapConfigEntry.MapConfig.Highlight))
            {
                // Highlighting
                MapHighlightConfig cnf = GuiFramework.MapConfigEntry.MapConfig.Highlight;{
                mapViewer.ExtentManager.ExtentFollowMode          = cnf.ExtentFollowMode;
                mapViewer.ExtentManager.ExtentFollowKind          = cnf.ExtentFollowKind;
                // Each highlight style is looked up by id in the global style catalog, and the
                // CloneDeep result is cast with 'as'. A result of a different wrapper type becomes
                // null instead of throwing.
                mapViewer.OverlaysManager.InternalOverlay.HighlightLayer.PointStyle = CoreFramework.GlobalConfig.MapStylesEntry.PointStyles.GetById(cnf.PointStyleId, true).CloneDeep() as PointStyleWrp;
                mapViewer.OverlaysManager.InternalOverlay.HighlightLayer.LineStyle = CoreFramework.GlobalConfig.MapStylesEntry.LineStyles.GetById(cnf.LineStyleId, true).CloneDeep() as LineStyleWrp;
                mapViewer.OverlaysManager.InternalOverlay.HighlightLayer.AreaStyle = CoreFramework.GlobalConfig.MapStylesEntry.AreaStyles.GetById(cnf.AreaStyleId, true).CloneDeep() as AreaStyleWrp;
                mapViewer.OverlaysManager.InternalOverlay.HighlightLayer.AddressStyle = CoreFramework.GlobalConfig.MapStylesEntry.TextStyles.GetById(cnf.AddressStyleId, true).CloneDeep() as TextStyleWrp;
                // BlinkCount and HideAfterBlinking are set together, so hiding follows the
                // configured number of blinks.
                mapViewer.OverlaysManager.InternalOverlay.HighlightLayer.BlinkCount = cnf.BlinkCount;
                mapViewer.OverlaysManager.InternalOverlay.HighlightLayer.HideAfterBlinking = cnf.HideAfterBlinking; }
            }

            if (e.ModifiedSections.Contains(GuiFramework.MapConfigEntry.MapConfig.Routing))
            {
                // Routing
                MapRoutingConfig cnf = GuiFramework.MapConfigEntry.MapConfig.Routing;{
               
                // The routing manager and the internal routing and service-area layers all take
                // their settings from the same Routing section.
                mapViewer.RoutingManager.RouteKind = cnf.RouteKind;
                mapViewer.RoutingManager.PspIsochrone = cnf.PspIsochrone;
                mapViewer.OverlaysManager.InternalOverlay.RoutingLayer.RouteStyle = CoreFramework.GlobalConfig.MapStylesEntry.LineStyles.GetById(cnf.LineStyleId, true).CloneDeep() as LineStyleWrp;
                mapViewer.OverlaysManager.InternalOverlay.ServiceAreaLayer.ServiceAreaStyle = CoreFramework.GlobalConfig.MapStylesEntry.AreaStyles.GetById(cnf.AreaStyleId, true).CloneDeep() as AreaStyleWrp;
                // The ribbon check box mirrors PspIsochrone so the ribbon shows the value the
                // routing manager uses.
                edtPspIsochrone.Checked = cnf.PspIsochrone; }
            }

            if (e.ModifiedSections.Contains(GuiFramework.MapConfigEntry.MapConfig.ToolTips))
            {
                // ToolTips
                MapToolTipsConfig cnf = GuiFramework.MapConfigEntry.MapConfig.ToolTips;        {
                mapViewer.ToolTipManager.ShowToolTips = cnf.Visible;
                mapViewer.ToolTipManager.DisplayLayerName = cnf.DisplayLayerName;
                // The lower and upper scale limits come straight from the config. No check here
                // makes the lower limit smaller than the upper one.
                mapViewer.ToolTipManager.LowerThreshold = cnf.LowerScale;
                mapViewer.ToolTipManager.UpperThreshold = cnf.UpperScale; }
            }

            if (e.ModifiedSections.Contains(GuiFramework.MapConfigEntry.MapConfig.Coords))
            {
                // Coords
                MapCoordsConfig cnf = GuiFramework.MapConfigEntry.MapConfig.Coords;          {
                // The external SRID is resolved by id from SridRepository. Display and export
                // converters then get their own format and coordinate order.
                mapViewer.ProjectionManager.ShapeConverter.ExternalSrid = SridRepository.GetById(cnf.ExternalSrid);
                mapViewer.ProjectionManager.DisplayCoordsConverter.CoordinatesFormat = cnf.DisplayConversionFormat;
                mapViewer.ProjectionManager.DisplayCoordsConverter.CoordinatesOrder = cnf.DisplayConversionOrder;
                mapViewer.ProjectionManager.ExportCoordsConverter.CoordinatesFormat = cnf.ExportConversionFormat;
                mapViewer.ProjectionManager.ExportCoordsConverter.CoordinatesOrder = cnf.ExportConversionOrder;
                // Providers are cleared first, so each application of this section leaves exactly
                // one geocoding provider. Repeated events do not add duplicates.
                mapViewer.GeocodingManager.Providers.Clear();
                // The server provider needs both the ObvetorWms certificate and UseObvetorServer.
                // If either is missing, the feature-based provider is used and the show-address
                // button is hidden.
                if (CoreFramework.LoggedUser.HasCertificate(MapModule.ObvetorWms) &&
                    GuiFramework.MapConfigEntry.MapConfig.Coords.UseObvetorServer)
                {
                    mapViewer.GeocodingManager.Providers.Add(new MiderioGeocodingProvider("http://geocoding.example",
                        LoggedUser.OU.Number));
                    btnShowAddress.Visibility = BarItemVisibility.Always;
                }
                else
                {
                    // The feature provider is built with the current map and distance units. A
                    // later change to DistanceUnit in the General section does not reach it until
                    // the Coords section is applied again.
                    var featureGeocodingProvider = new FeatureGeocodingProvider(mapViewer.MapUnit, mapViewer.DistanceUnit);
                    // The Geocoding handler is attached to each newly created provider. The
                    // previous provider was already removed from the list by Clear.
                    featureGeocodingProvider.Geocoding += MapViewer_GeocodingManager_GeocodingProvider_Geocoding;
                    mapViewer.GeocodingManager.Providers.Add(featureGeocodingProvider);
                    btnShowAddress.Visibility = BarItemVisibility.Never;
                }
                }
            }

            if (e.ModifiedSections.Contains(GuiFramework.MapConfigEntry.MapConfig.ScaleBar))
            {
                // ScaleBar
                MapScaleBarConfig cnf = GuiFramework.MapConfigEntry.MapConfig.ScaleBar;         
                // Scale bar visibility, printability, unit family, location, pixel offsets and
                // thickness are copied one to one from the ScaleBar section.
                mapViewer.ScaleBarLayer.IsVisible = cnf.Visible;
                mapViewer.ScaleBarLayer.IsPrintable = cnf.Printable;
                mapViewer.ScaleBarLayer.UnitFamily = cnf.UnitFamily;
                mapViewer.ScaleBarLayer.Location = cnf.Location;
                mapViewer.ScaleBarLayer.XOffsetInPixel = cnf.XOffset;
                mapViewer.ScaleBarLayer.YOffsetInPixel = cnf.YOffset;
                mapViewer.ScaleBarLayer.Thickness = cnf.Thickness;
            }

            if (e.ModifiedSections.Contains(GuiFramework.MapConfigEntry.MapConfig.Legend))
            {
                // Legend
                MapLegendConfig cnf = GuiFramework.MapConfigEntry.MapConfig.Legend;{   
                mapViewer.LegendLayer.IsVisible = cnf.Visible;
                mapViewer.LegendLayer.IsPrintable = cnf.Printable;
                mapViewer.LegendLayer.Location = cnf.Location;
                mapViewer.LegendLayer.XOffsetInPixel = cnf.XOffset;
                mapViewer.LegendLayer.YOffsetInPixel = cnf.YOffset;
                // The legend background uses the same catalog lookup and 'as' cast as the
                // highlight styles. RefreshLegend runs after all legend properties are set, so it
                // sees the new values.
                mapViewer.LegendLayer.BackgroundMask = CoreFramework.GlobalConfig.MapStylesEntry.AreaStyles.GetById(cnf.BackgroundStyleId, true).CloneDeep() as AreaStyleWrp;
                RefreshLegend(); }
            }

            if (e.ModifiedSections.Contains(GuiFramework.MapConfigEntry.MapConfig.Gui))
            {
                // GUI
                MapGuiConfig cnf = GuiFramework.MapConfigEntry.MapConfig.Gui;{
                // Ribbon layout stays suspended while the GUI mode and full-screen flag change,
                // and resumes before the layers manager is updated.
                rbnMain.SuspendLayout();
                // Certificates decide the effective mode. Simple is granted only with
                // MapFullScreen; without it the GUI falls back to Advanced. Any other mode needs
                // MapExtended, and default(GuiMode) is turned into Advanced; without MapExtended
                // the GUI falls back to Simple.
                if (cnf.Mode == GuiMode.Simple)
                {
                    if (CoreFramework.LoggedUser.HasCertificate(MapModule.MapFullScreen))
                        guiManager.Mode = GuiMode.Simple;
                    else
                        guiManager.Mode = GuiMode.Advanced;
                }
                else
                {
                    if (CoreFramework.LoggedUser.HasCertificate(MapModule.MapExtended))
                        guiManager.Mode = cnf.Mode == default(GuiMode) ? GuiMode.Advanced : cnf.Mode;
                    else
                        guiManager.Mode = GuiMode.Simple;
                }

                guiManager.FullScreenEnabled = cnf.FullScreenEnabled;
                rbnMain.ResumeLayout();
                // The layers manager receives cnf.Mode as configured, not the mode chosen above
                // for guiManager.
                ctrlLayersManager.GuiMode     = cnf.Mode;
                ctrlLayersManager.LayersTree.InvertLayersOrder = cnf.InvertLayersOrder;
                
                // The address button is recomputed here with the same condition as the Coords
                // block. This keeps it correct when only the GUI section changes.
                btnShowAddress.Visibility = CoreFramework.LoggedUser.HasCertificate(MapModule.ObvetorWms) && GuiFramework.MapConfigEntry.MapConfig.Coords.UseObvetorServer
                    ? BarItemVisibility.Always
                    : BarItemVisibility.Never;

                // The skin named in the config becomes the default DevExpress look-and-feel for
                // the application.
                UserLookAndFeel.Default.SetSkinStyle(cnf.SkinName);

                // The quick access toolbar changes only on a real transition. Hiding sets Hidden,
                // and showing from Hidden puts it Above; any other visible location is left as it
                // is.
                if (rbnMain.ToolbarLocation != RibbonQuickAccessToolbarLocation.Hidden && cnf.ShowQAT == false)
                    rbnMain.ToolbarLocation = RibbonQuickAccessToolbarLocation.Hidden;
                else if (rbnMain.ToolbarLocation == RibbonQuickAccessToolbarLocation.Hidden && cnf.ShowQAT)
                    rbnMain.ToolbarLocation = RibbonQuickAccessToolbarLocation.Above;
                // The layers manager and the ObvetorWms layer panel are rebuilt after the mode and
                // layer-order settings are in place.
                RefreshLayersManager();
                RebuildObvetorWmsLayerPanel();
                
                }
            }

            // The map is refreshed on every config event, even if no section above matched.
            mapViewer.Refresh();
        }

        /// <summary>
        /// Rebuilds the context-menu state each time the menu opens. Current extent is offered only
        /// when an extent boundary exists, and the SiS buttons appear only when features lie near
        /// the click point.
        /// </summary>
        private void MenuMapViewer_BeforePopup(object sender, CancelEventArgs e)
        {
            var menu = sender as PopupMenuEx;
            btnExtentCurrent.Visibility = mapViewer.ExtentManager.HasExtentBoundary ? BarItemVisibility.Always : BarItemVisibility.Never;
            // Inicjalizacja wyszukiwania SiS
            List<SearchMatch> incSisMatches = null;
            List<SearchMatch> ouSisMatches = null;
            // The popup's screen point is converted to map coordinates. If the result is null,
            // both match lists stay null and every SiS button is hidden.
            PointShape worldPoint = mapViewer.GetMapPointFromScreenPoint(menu.PopupScreenPoint);
            if (worldPoint != null)
            {
                // Inc and ou layers are taken separately from the visible layers and searched
                // around the same point. Each search returns its own list of matches.
                IEnumerable<IncFeatureLayerWrp> incFeatureLayers = mapViewer.OverlaysManager.GetVisibleLayers().OfType<IncFeatureLayerWrp>();
                incSisMatches = mapViewer.FeaturesSearchManager.FindFeaturesNearbyShapes(new BaseShape[] { worldPoint }, incFeatureLayers.Cast<FeatureLayerWrp>(), mapViewer.WorldParams); // Obszar wyszukiwania obiektów na ekranie

                IEnumerable<OuFeatureLayerWrp> ouFeatureLayers = mapViewer.OverlaysManager.GetVisibleLayers().OfType<OuFeatureLayerWrp>();
                ouSisMatches = mapViewer.FeaturesSearchManager.FindFeaturesNearbyShapes(new BaseShape[] { worldPoint }, ouFeatureLayers.Cast<FeatureLayerWrp>(), mapViewer.WorldParams); // Obszar wyszukiwania obiektów na ekranie
            }
            // Both inc buttons share one match list and are shown or hidden together.
            foreach (var btnSis in new[] { btnIncSis, btnIncNearestSis })
            {
                if (incSisMatches != null && incSisMatches.Any())
                {
                    btnSis.Visibility = BarItemVisibility.Always;
                    btnSis.DataSource = incSisMatches;
                }
                else
                {
                    btnSis.Visibility = BarItemVisibility.Never;
                    btnSis.DataSource = null;
                }
            }
            // The ou button follows the same rule with its own matches. When it is hidden, its
            // data source is set to null so old matches are not offered.
            if (ouSisMatches != null && ouSisMatches.Any())
            {
                btnOuSis.Visibility = BarItemVisibility.Always;
                btnOuSis.DataSource = ouSisMatches;
            }
            else
            {
                btnOuSis.Visibility = BarItemVisibility.Never;
                btnOuSis.DataSource = null;
            }
        }

        /// <summary>
        /// Builds a menu label for an inc match from the layer's display column. A null or empty
        /// value falls back to the feature Id.
        /// </summary>
        private void BtnIncSis_DisplayMemberValueExtract(object sender, DataSourceMemberValueExtractEventArgs args)
        {
            var searchMatch = args.DataSourceItem as SearchMatch;
            // Layer is cast directly to IncFeatureLayerWrp, so this handler expects only matches
            // from the inc search in MenuMapViewer_BeforePopup.
            IncFeatureSourceWrp incFeatureSourceWrp = ((IncFeatureLayerWrp)searchMatch.Layer).FeatureSource;
            string featureValue = searchMatch.Feature.ColumnValues[incFeatureSourceWrp.DisplayColumn];
            if (String.IsNullOrEmpty(featureValue))
                featureValue = searchMatch.Feature.Id;
            args.MemberValue = featureValue;
        }

        /// <summary>
        /// The clicked item's Tag carries the SearchMatch, which becomes the argument of the
        /// background operation. The operation shows the given progress text while running.
        /// </summary>
        private void BtnOuSis_DropDownMenuItemClick(object sender, ItemClickEventArgs e)
        {
            var searchMatch      = e.Item.Tag as SearchMatch;

            CoreFramework.BackgroundOpertationManager.StartBackgroundOperation(GetOuSisFeatures_DoWork,
                GetOuSisFeatures_WorkCompleted,
                searchMatch,
                "Pobieranie SiS jednostki...",
                true, false);
        }

        /// <summary>
        /// Reads the SearchMatch from e.Argument and asks the maps service for SiS features using
        /// the ou feature's Id. Each returned item becomes a FeatureInfo built from ToFeature()
        /// with a null second argument. The list goes into e.Result for the completion handler.
        /// </summary>
        private void GetOuSisFeatures_DoWork(object sender, DoWorkEventArgs e)
        {
            var searchMatch      = e.Argument as SearchMatch;
            var service = ServicesFactory.GetMapsService();
            List<GalneniaSisFeature> result = service.GetSisFeaturesByOuId(searchMatch.Feature.Id);
            var resultList       = result.Select(item => new FeatureInfo(item.ToFeature(),null)).ToList();
            e.Result = resultList;
        }

        /// <summary>
        /// Inc and ou fetches both write to ctrlSisFeatures, so the last fetch to finish replaces
        /// what is shown. A result that is not a List&lt;FeatureInfo&gt; sets the data source to
        /// null.
        /// </summary>
        public void GetOuSisFeatures_WorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ctrlSisFeatures.DataSource = e.Result as List<FeatureInfo>;
        }

        /// <summary>
        /// Same labelling rule as the inc handler, but it reads the display column from the ou
        /// layer's feature source.
        /// </summary>
        private void BtnOuSis_DisplayMemberValueExtract(object sender, DataSourceMemberValueExtractEventArgs args)
        {
            var searchMatch     = args.DataSourceItem as SearchMatch;
            OuFeatureSourceWrp ouFeatureSourceWrp = ((OuFeatureLayerWrp)searchMatch.Layer).FeatureSource;
            string featureValue = searchMatch.Feature.ColumnValues[ouFeatureSourceWrp.DisplayColumn];
            if (String.IsNullOrEmpty(featureValue))
                featureValue = searchMatch.Feature.Id;
            args.MemberValue = featureValue;
        }

        /// <summary>
        /// Same flow as the ou click, but it runs the inc fetch and shows its own progress text.
        /// </summary>
        private void BtnIncSis_DropDownMenuItemClick(object sender, ItemClickEventArgs e)
        {
            var searchMatch      = e.Item.Tag as SearchMatch;
            
            CoreFramework.BackgroundOpertationManager.StartBackgroundOperation(GetIncSisFeatures_DoWork,
                GetIncSisFeatures_WorkCompleted,
                searchMatch,
                "Pobieranie SiS zdarzenia...",
                true, false);
        }

        /// <summary>
        /// Same as the ou fetch, but the matched feature's Id is passed to GetSisFeaturesByIncId.
        /// </summary>
        private void GetIncSisFeatures_DoWork(object sender, DoWorkEventArgs e)
        {
            var searchMatch      = e.Argument as SearchMatch;
            var service = ServicesFactory.GetMapsService();
            List<GalneniaSisFeature> result = service.GetSisFeaturesByIncId(searchMatch.Feature.Id);
            var resultList       = result.Select(item => new FeatureInfo(item.ToFeature(),null)).ToList();
            e.Result = resultList;
        }

        /// <summary>
        /// Shares the target control with the ou completion handler, so an inc result replaces any
        /// ou list shown before.
        /// </summary>
        public void GetIncSisFeatures_WorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ctrlSisFeatures.DataSource = e.Result as List<FeatureInfo>;
        }
    }
}
