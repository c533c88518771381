/*
 * Responds to finished layer loads, adds preconfigured SWD feature layers from menu buttons,
 * serves the zoom and named-extent commands, and turns map clicks into interactions. A layer load
 * report may first show a failure dialog, then optional settings dialogs, and then the layers go
 * through InitializeLayers and AddLayers. The SWD add handler follows the same steps for one
 * layer: it builds the layer through the factory, adjusts its styles, initializes it, gives it a
 * unique name, shows optional settings, adds it and reloads its features. The extent menu is
 * rebuilt each time it opens, and each item's Tag holds the extent Id that BtnExtent_ItemClick
 * reads back. Map interaction handlers turn the context menu's popup screen point into a map
 * point, or start a drawing interaction chosen by whichever toolbar button is pressed.
 */
namespace Obvetor.MapaSTv3
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using DevExpress.XtraBars;

    using ThinkGeo.MapSuite.Core;
    using ThinkGeo.MapSuite.DesktopEdition;

    using Obvetor.Geo.Common;
    using Obvetor.Geo.Common.Geocode;
    using Obvetor.Geo.Common.Threading;
    using Obvetor.Geo.Gui.Controls.Editors;
    using Obvetor.Geo.Gui.Dialogs;
    using Obvetor.Geo.Gui.WinApi;
    using Obvetor.MapaSTv3.Core;
    using Obvetor.MapaSTv3.Core.Configuration.Global;
    using Obvetor.MapaSTv3.Core.Drawing.Styles;
    using Obvetor.MapaSTv3.Core.Drawing.ZoomLevel;
    using Obvetor.MapaSTv3.Core.Features;
    using Obvetor.MapaSTv3.Core.Features.Columns;
    using Obvetor.MapaSTv3.Core.Features.Common;
    using Obvetor.MapaSTv3.Core.Framework;
    using Obvetor.MapaSTv3.Core.Layers;
    using Obvetor.MapaSTv3.Core.Overlays;
    using Obvetor.MapaSTv3.Core.Sources.Filters;
    using Obvetor.MapaSTv3.Gui.Controls.Drawing;
    using Obvetor.MapaSTv3.Gui.Controls.Layers;
    using Obvetor.MapaSTv3.Gui.Controls.Map;
    using Obvetor.MapaSTv3.Gui.Forms;
    using Obvetor.MapaSTv3.Gui.Frames.Extent;
    using Obvetor.MapaSTv3.Gui.Frames.Layers;
    using Obvetor.MapaSTv3.Gui.Frames.Settings;
    using Obvetor.MapaSTv3.Gui.Framework;
    using Obvetor.ObraTix;
    using static Obvetor.ObraTix.Framework;

    public partial class MapMainForm : ObraTix.GUIFramework.MainForm, IMainGeoForm, IBackgroundOperationSupporter
    {
        #region Layers

        /// <summary>
        /// Callback for a finished layer load. It decides whether to show per-layer settings
        /// dialogs, then initializes every loaded layer but adds only those whose dialog was not
        /// cancelled.
        /// </summary>
        private void LayerLoadCompletedCallback(LayerProcessReport result)
        {
            // When the report has failures, the user sees it first. Cancel there drops the whole
            // batch, so no layer is initialized or added.
            if (result.HasFailures)
            {
                var defultMedinyReportForm = GuiFramework.FormFactory.GetForm<LayerProcessReportFrame>();
                defultMedinyReportForm.Frame.LayerProcessReport = result;
                if (defultMedinyReportForm.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }
            }

            var layers = result.GetSourceLayers(false);
            if (layers.Any())
            {
                bool showSettingsForm = false;
                // Only the first layer's type picks which configuration flag applies to the whole
                // batch. A layer type not listed here leaves showSettingsForm false.
                var layer0 = layers.First();
                if (layer0 is FileFeatureLayerWrp || layer0 is FileRasterLayerWrp)
                {
                    showSettingsForm = GuiFramework.MapConfigEntry.MapConfig.Gui.ShowFormOnFileLayerAdding;
                }
                else if (layer0 is SwdFeatureLayerWrp)
                {
                    showSettingsForm = GuiFramework.MapConfigEntry.MapConfig.Gui.ShowFormOnSwdLayerAdding;
                }
                else if (layer0 is WmsRasterLayerWrp)
                {
                    showSettingsForm = GuiFramework.MapConfigEntry.MapConfig.Gui.ShowFormOnWmsLayerAdding;
                }
                else if (layer0 is DbFeatureLayerWrp || layer0 is DbRasterLayerWrp)
                {
                    showSettingsForm = GuiFramework.MapConfigEntry.MapConfig.Gui.ShowFormOnDbLayerAdding;
                }

                // In Mini GUI mode settings dialogs are never shown, whatever the configuration
                // says.
                showSettingsForm &= guiManager.Mode != GuiMode.Mini;

                if (showSettingsForm)
                {
                    // The && short-circuits, so below MAX_LAYERS_COUNT_CONFIG_OPEN layers no
                    // question is asked. At or above the limit, dialogs stay on only if the user
                    // answers OK to the confirmation question.
                    showSettingsForm &= layers.Count() < MAX_LAYERS_COUNT_CONFIG_OPEN || (GeoMessageBox.ShowQuestion("Dodawana jest duża ilość warstw przy włączonej opcji wyświetlania okien konfiguracyjnych,<BR>czy na pewno wyświetlać okno konfiguracyjne dla każdej warstwy?") == System.Windows.Forms.DialogResult.OK);
                }

                // Collects the layers whose settings dialog was not confirmed with OK, so they can
                // be excluded from AddLayers below.
                List<LayerWrp> notifiedLayers = new List<LayerWrp>();
                foreach (var layer in layers)
                {
                    if (showSettingsForm)
                    {
                        var mapLayerEditForm = GuiFramework.FormFactory.GetSettingsForm(layer, guiManager.Mode, mapViewer.CurrentExtent);
                        if (mapLayerEditForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            // Settings are saved only on OK, so editing in a cancelled dialog has
                            // no effect.
                            mapLayerEditForm.Frame.PagesManager.SaveSettings();
                        }
                        else
                        {
                            notifiedLayers.Add(layer);
                        }
                    }
                }

                // InitializeLayers gets the full list, including layers the user cancelled. Only
                // the AddLayers call filters them out.
                InitializeLayers(layers);
                // result.AddOverlayAsFirst is passed on so the report controls where the new
                // overlay goes.
                AddLayers(layers.Except(notifiedLayers), true, result.AddOverlayAsFirst);
            }
        }

        #endregion

        #region Events (dropdowns, menus)

        /// <summary>
        /// Builds an SWD feature layer of the type tied to the clicked button, names it, and for
        /// some types replaces its styles before the common initialize, configure and add steps.
        /// </summary>
        private void BtnSwdLayerAdd_ItemClick(object sender, ItemClickEventArgs e)
        {
            SwdFeatureLayerWrp swdLayer = null;

            if (e.Item == btnOuLayerAdd)
            {
                // Every branch asks the factory for a filtered SWD layer of a specific wrapper
                // type and takes its Layer.
                swdLayer = CoreFramework.LayersFactory.GetSwdFeatureLayer<GalneniaOuFeatureLayerWrp>(SwdFilterMode.Filter).Layer;
                swdLayer.Name = "Jednostki";
            }
            else if (e.Item == btnKogLayerAdd)
            {
                swdLayer = CoreFramework.LayersFactory.GetSwdFeatureLayer<GalneniaKogFeatureLayerWrp>(SwdFilterMode.Filter).Layer;
                swdLayer.Name = "Katalog obiektów";
            }
            else if (e.Item == btnSisLayerAdd)
            {
                swdLayer = CoreFramework.LayersFactory.GetSwdFeatureLayer<GalneniaSisFeatureLayerWrp>(SwdFilterMode.Filter).Layer;
                swdLayer.Name = "Siły i środki";

                // Drive direction style built from the course and speed columns. This call and the
                // one for the other SIS layer differ only in the last boolean.
                DriveDirectionPointStyleWrp driveStyle = CoreFramework.StylesFactory.GetDriveDirectionStyle(GalneniaSisFeature.Instance.Course.ColumnName, GalneniaSisFeature.Instance.Speed.ColumnName, true, false);
                var zoomLevel = swdLayer.ZoomLevelSet.CustomZoomLevels.First();
                // Keeps only text styles on the first custom zoom level, then puts the drive style
                // at the front of the list, ahead of the remaining text styles.
                zoomLevel.CustomStyles.RemoveAll(item => !(item is TextStyleWrp));
                zoomLevel.CustomStyles.Insert(0, driveStyle);
            }
            else if (e.Item == btnOtherSisLayerAdd)
            {
                swdLayer = CoreFramework.LayersFactory.GetSwdFeatureLayer<GalneniaOtherSisFeatureLayerWrp>(SwdFilterMode.Filter).Layer;
                swdLayer.Name = "Siły i środki spoza powiatu";
                // This layer alone gets automatic reloading, with the timer interval set to 60 *
                // 1000 = 60000 and the timer enabled.
                swdLayer.FeatureSource.AutoReloadTimer.Interval = 60 * 1000;
                swdLayer.FeatureSource.AutoReloadTimer.Enabled = true;

                DriveDirectionPointStyleWrp driveStyle = CoreFramework.StylesFactory.GetDriveDirectionStyle(GalneniaSisFeature.Instance.Course.ColumnName, GalneniaSisFeature.Instance.Speed.ColumnName, true, true);
                var zoomLevel = swdLayer.ZoomLevelSet.CustomZoomLevels.First();
                zoomLevel.CustomStyles.RemoveAll(item => !(item is TextStyleWrp));
                zoomLevel.CustomStyles.Insert(0, driveStyle);
            }
            else if (e.Item == btnRepLayerAdd)
            {
                swdLayer = CoreFramework.LayersFactory.GetSwdFeatureLayer<GalneniaRepFeatureLayerWrp>(SwdFilterMode.Filter).Layer;
                swdLayer.Name = "Meldunki Ewid";
            }
            else if (e.Item == btnIncLayerAdd)
            {
                swdLayer = CoreFramework.LayersFactory.GetSwdFeatureLayer<GalneniaIncFeatureLayerWrp>(SwdFilterMode.Filter).Layer;
                swdLayer.Name = "Wyjazdy";

                // The pin restyling runs only when the database provider kind is Unknown.
                // Otherwise the factory's styles stay as they are.
                if (FactoryProvider.DBProviderKind == Obvetor.DBAccess.Implementation.ObvetorDBProviderKind.Unknown)
                {
                    var zoomLevel = swdLayer.ZoomLevelSet.CustomZoomLevels.First();
                    // Removes the default pin point styles before value-based pins are added.
                    zoomLevel.CustomStyles.RemoveAll(item => item is PointStyleWrp); // *** symbol 'pinezki'

                    // Reads the same first custom zoom level again; the value style below is
                    // appended to it.
                    zoomLevel = swdLayer.ZoomLevelSet.CustomZoomLevels.First();

                    //*** style dla lokalizacji na podstawie metody
                    ValueStyleWrp valueStyle = new ValueStyleWrp();
                    // The value style picks its pin by comparing the location-accuracy column with
                    // each item's Value.
                    valueStyle.ColumnName = new PspIncFeature().LocAccuracy.ColumnName;
                    // Creates one value item per LocationAccuracy member. The item's Value is the
                    // member's description text, so the column must hold those descriptions to
                    // match.
                    foreach (LocationAccuracy accuracy in Enum.GetValues(typeof(LocationAccuracy)).Cast<LocationAccuracy>())
                    {
                        var item = new ValueItemWrp();
                        item.Value = accuracy.ToDescription();
                        // The comparison follows the enum's underlying numbers. Members at or
                        // below Street get the orange pin, and every member above it gets the
                        // green pin.
                        if (accuracy <= LocationAccuracy.Street)
                            item.CustomStyles.Add(CoreFramework.GlobalConfig.MapStylesEntry.PointStyles.ImagePinOrange.CloneDeep() as PointStyleWrp);
                        else
                            item.CustomStyles.Add(CoreFramework.GlobalConfig.MapStylesEntry.PointStyles.ImagePinGreen.CloneDeep() as PointStyleWrp);

                        valueStyle.ValueItems.Add(item);
                    }
                    zoomLevel.CustomStyles.Add(valueStyle);
                }
            }

            // Initialization comes before the name check and the settings dialog, so both work on
            // an initialized layer.
            InitializeLayers(new SwdFeatureLayerWrp[] { swdLayer });

            // Replaces the fixed name with one the overlays manager reports as unique, so adding
            // the same layer type twice does not give two layers the same name.
            swdLayer.Name = mapViewer.OverlaysManager.GetUniqueLayerName(swdLayer);
            SwdLayerOverlayWrp supportedOverlay = ctrlLayersManager.LayersTree.GetSelectedOrDefaultOverlay(true) as SwdLayerOverlayWrp;

            // If the dialog is cancelled the handler returns, so the layer is initialized but
            // never added to the map or reloaded.
            if (GuiFramework.MapConfigEntry.MapConfig.Gui.ShowFormOnSwdLayerAdding)
            {
                var mapLayerEditForm = GuiFramework.FormFactory.GetSettingsForm(swdLayer, guiManager.Mode, mapViewer.CurrentExtent);
                if (mapLayerEditForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    mapLayerEditForm.Frame.PagesManager.SaveSettings();
                }
                else
                {
                    return;
                }
            }
            
            // Single-layer add. The overlay placement argument is left at its default here.
            AddLayers(new LayerWrp[] { swdLayer }, false);
            // Features are reloaded only after the layer is on the map.
            swdLayer.FeatureSource.ReloadFeatures();
        }


        #region ZoomExtent Menu

        private void BtnZoomFit_ItemClick(object sender, ItemClickEventArgs e)
        {
            mapViewer.ExtentManager.FullExtent();
        }

        private void BtnZoomIn_ItemClick(object sender, ItemClickEventArgs e)
        {
            mapViewer.ZoomToNextZoomLevel();
        }

        private void BtnZoomOut_ItemClick(object sender, ItemClickEventArgs e)
        {
            mapViewer.ZoomToPrevZoomLevel();
        }

        /// <summary>
        /// Creates a new named extent. The extent's rectangle is taken from the viewport at the
        /// moment the user presses OK, not when the dialog opened.
        /// </summary>
        private void BtnExtentAdd_ItemClick(object sender, ItemClickEventArgs e)
        {
            var form = GuiFramework.FormFactory.GetForm<ExtentEditFrame>();
            form.Frame.Extent = new Gui.Controls.Map.ExtentManager.MapExtent();
            if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                form.Frame.Extent.Extent = mapViewer.CurrentExtent.ToGeoRectangle();
                mapViewer.ExtentManager.ExtentBoundaries.Add(form.Frame.Extent);
                // The new extent is appended to the manager's list and made current right away, so
                // it shows as checked the next time the menu opens.
                mapViewer.ExtentManager.SetCurrentExtent(form.Frame.Extent.Id);
            }
        }

        /// <summary>
        /// The manager frame gets the viewer's own ExtentManager, so its edits act on the live
        /// extent list.
        /// </summary>
        private void BtnExtentsManager_ItemClick(object sender, ItemClickEventArgs e)
        {
            var form = GuiFramework.FormFactory.GetForm<ExtentManagerFrame>();
            form.Frame.ExtentManager = mapViewer.ExtentManager;
            form.ShowDialog();
        }

        private void BtnExtentCurrent_ItemClick(object sender, ItemClickEventArgs e)
        {
            mapViewer.ExtentManager.ApplyCurrentExtent();
        }

        /// <summary>
        /// Rebuilds the extent menu from scratch on every open, so added, renamed or removed
        /// extents show up without any other refresh.
        /// </summary>
        private void MenuExtent_GetItemData(object sender, EventArgs e)
        {
            // DEV-EX trick warning: menu items has to be populated in this event!
            menuExtent.BeginUpdate();
            menuExtent.ItemLinks.Clear();

            var currentExtent = mapViewer.ExtentManager.CurrentExtentBoundary;
            // Items are sorted by name, so menu order does not follow insertion order.
            foreach (var extent in mapViewer.ExtentManager.ExtentBoundaries.OrderBy(item => item.Name))
            {
                // Check-style items in GroupIndex 4 with AllowAllUp false act as a radio group: at
                // most one is down, and clicking the checked one does not clear it.
                var item = new DevExpress.XtraBars.BarButtonItem()
                {
                    ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check,
                    GroupIndex = 0x4,
                    AllowAllUp = false,
                    Caption = extent.Name,
                    Tag = extent.Id,
                };
                item.ItemClick += BtnExtent_ItemClick;
                menuExtent.ItemLinks.Add(item);
                // Down is set after the item is linked. With no current extent, no item is
                // checked.
                item.Down = currentExtent != null && extent.Id == currentExtent.Id;
                item.AllowRightClickInMenu = false;
            }

            menuExtent.EndUpdate();
        }

        private void BtnExtent_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The Tag was set to the extent's Guid when the menu was built, so this cast matches
            // that value.
            mapViewer.ExtentManager.SetCurrentExtent((Guid)e.Item.Tag);
        } 

        #endregion


        #region Menu Map Interaction

        /// <summary>
        /// Shared handler for interaction buttons. Popup menu items act at once on the
        /// right-clicked point, sub-menu items set route points, and toolbar toggles start a
        /// drawing interaction.
        /// </summary>
        private void BtnMapInteraction_ItemClick(object sender, ItemClickEventArgs e)
        {
            // PopupScreenPoint is where the context menu was opened. If it maps to no map point,
            // nothing happens at all, not even the toolbar branch.
            PointShape point = mapViewer.GetMapPointFromScreenPoint(menuMapViewer.PopupScreenPoint);
            if (point == null)
            {
                return;
            }

            // Items invoked from the popup menu act once on the point, and their Down state is
            // cleared so they do not look like active toolbar modes.
            if (e.Link.LinkedObject is PopupMenu)
            {
                DevExpress.XtraBars.BarButtonItem item = e.Link.Item as DevExpress.XtraBars.BarButtonItem;

                if (e.Item == btnCenterMap)
                {
                    mapInteractionManager.CenterMap(point);
                    item.Down = false;
                }
                else if (e.Item == btnCoordsCopy)
                {
                    mapInteractionManager.CoordsCopy(point);
                    item.Down = false;
                }
                else if (e.Item == btnInfoFeaturesWms)
                {
                    mapInteractionManager.WmsInfo(point);
                    item.Down = false;
                }
                else if (e.Item == btnInfoDistance)
                {
                    // Distance measuring starts an interaction instead of acting once, so its Down
                    // state is left as is.
                    mapInteractionManager.StartInteraction(MapInteractionActivity.DistanceMeasure, ShapeKind.None, false);
                }

                return;
            }

            // From a bar sub-item, the route start or stop point is set directly at the popup
            // point, checked in that order, and the item is then released.
            if (e.Link.LinkedObject is DevExpress.XtraBars.BarSubItem)
            {
                if (btnRouteStartPoint.Down)
                {
                    mapInteractionManager.RouteStartPointSet(point);
                }
                else if (btnRouteStopPoint.Down)
                {
                    mapInteractionManager.RouteStopPointSet(point);
                }

                (e.Link.Item as DevExpress.XtraBars.BarButtonItem).Down = false;
                return;
            }

            // Holding left Control when the button is clicked switches the next interaction to
            // polygonal drawing.
            bool usePolygonalDraw = KeyboardApi.IsKeyDown(System.Windows.Forms.Keys.LControlKey);

            // The first pressed toggle in this order decides the activity. If none is pressed, the
            // running interaction is stopped.
            if (btnCoordsCopy.Down)
            {
                mapInteractionManager.StartInteraction(MapInteractionActivity.CoordsCopy, ShapeKind.None, usePolygonalDraw);
            }
            else if (btnRouteStartPoint.Down)
            {
                mapInteractionManager.StartInteraction(MapInteractionActivity.RouteStartPointSet, ShapeKind.None, usePolygonalDraw);
            }
            else if (btnRouteStopPoint.Down)
            {
                mapInteractionManager.StartInteraction(MapInteractionActivity.RouteStopPointSet, ShapeKind.None, usePolygonalDraw);
            }
            else if (btnInfoDistance.Down)
            {
                mapInteractionManager.StartInteraction(MapInteractionActivity.DistanceMeasure, ShapeKind.None, usePolygonalDraw);
            }
            else if (btnSelection.Down)
            {
                // Area selection, add and remove take their shape kind from the drop-down button's
                // selected value, which assumes the clicked item is a ShapeKindBarDropDownButton.
                ShapeKindBarDropDownButton menuButton = e.Item as ShapeKindBarDropDownButton;
                mapInteractionManager.StartInteraction(MapInteractionActivity.FeaturesBoundByDrawingArea, menuButton.SelectedEnum.Value, usePolygonalDraw);
            }
            else if (btnSelectionFeatureArea.Down)
            {
                mapInteractionManager.StartInteraction(MapInteractionActivity.FeaturesBoundByFeatureArea, ShapeKind.None, usePolygonalDraw);
            }
            else if (btnEditAdd.Down)
            {
                ShapeKindBarDropDownButton menuButton = e.Item as ShapeKindBarDropDownButton;
                mapInteractionManager.StartInteraction(MapInteractionActivity.FeaturesEditAdd, menuButton.SelectedEnum.Value, usePolygonalDraw);
            }
            else if (btnEditRemove.Down)
            {
                ShapeKindBarDropDownButton menuButton = e.Item as ShapeKindBarDropDownButton;
                mapInteractionManager.StartInteraction(MapInteractionActivity.FeaturesEditRemove, menuButton.SelectedEnum.Value, usePolygonalDraw);
            }
            else if (btnEditFeatureShape.Down)
            {
                mapInteractionManager.StartInteraction(MapInteractionActivity.FeaturesEditModify, ShapeKind.None, usePolygonalDraw);
            }
            else if (btnInfoFeaturesWms.Down)
            {
                mapInteractionManager.StartInteraction(MapInteractionActivity.WmsInfo, ShapeKind.None, usePolygonalDraw);
            }
            else
            {
                mapInteractionManager.StopInteraction();
            }
        }

        /// <summary>
        /// Reverse-geocodes the right-clicked point and highlights it as a feature that carries the
        /// first address's column values.
        /// </summary>
        private void BtnShowAddress_ItemClick(object sender, ItemClickEventArgs e)
        {
            // populate address 
            var point = mapViewer.GetMapPointFromScreenPoint(menuMapViewer.PopupScreenPoint);
            if (point != null)
            {
                // A null result is ignored silently. Only an empty list tells the user that
                // nothing was found.
                List<GeoAddress> addresses = mapViewer.GeocodingManager.Degeocode(point.ToGeoPoint(), true);
                if (addresses != null)
                {
                    if (addresses.Any())
                    {
                        // Only the first address is used, even when the geocoder returns several.
                        mapViewer.OverlaysManager.InternalOverlay.HighlightLayer.Highlight(
                            new Feature[] { point.GetFeature(addresses[0].ToColumnValues()) }, false, true);
                    }
                    else
                    {
                        // The no-results text is shown with the Progress message kind.
                        mapViewer.ShowMessage(GeoMessageKind.Progress, "Wyszukiwanie nie zwróciło wyników.");
                    }
                }
            }
        }


        #endregion

        #endregion
    }
}
