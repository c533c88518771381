/*
 * Partial main map form that wires the layer tree, the GPS features grid, the service time
 * provider and the WCF display callbacks to the map viewer. Layer tree events keep the features
 * manager, GPS grid, legend, loading marquee and Obvetor WMS panel in step with layer changes, and
 * redraw only the overlays touched. Deletes are handled in ActionExecuting, before the layers go
 * away, and every other action in ActionExecuted. The GPS grid handlers read per-feature
 * capabilities from the layer's SisFeatureSourceWrp and share featureToFollow with the follow
 * button. Each WCF callback clears pendingMapShowObject and then draws converted points or lines
 * on the internal highlight layer.
 */
namespace Obvetor.MapaSTv3 {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using Obvetor.MapaSTv3.Gui.Controls.Layers;
    using Obvetor.MapaSTv3.Core;
    using Obvetor.MapaSTv3.Core.Features;
    using Obvetor.MapaSTv3.Core.Layers;
    using Obvetor.MapaSTv3.Core.Configuration;
    using Obvetor.MapaSTv3.Core.Framework;
    using Obvetor.MapaSTv3.Core.Overlays;
    using Obvetor.MapaSTv3.Core.Projection;
    using Obvetor.MapaSTv3.Core.Shapes;
    using Obvetor.MapaSTv3.Core.Sources;
    using Obvetor.MapaSTv3.Core.WMS;
    using Obvetor.MapaSTv3.Gui.Controls.Map;
    using Obvetor.MapaSTv3.Gui.Forms;
    using Obvetor.MapaSTv3.Gui.Frames.Data;
    using Obvetor.Geo.Common;
    using Obvetor.Geo.Common.Threading;
    using Obvetor.Geo.Gui.Controls.Grid;
    using static Obvetor.ObraTix.DataFramework;
    using Obvetor.ObraTix.GUIFramework;
    using Obvetor.ObraTix.Model.Entities.OU;
    using DevExpress.XtraBars;
    using DevExpress.XtraTreeList;
    using ThinkGeo.MapSuite.Core;
    using Framework = Obvetor.ObraTix.Framework;

    public partial class MapMainForm : MainForm, IMainGeoForm, IBackgroundOperationSupporter {
        #region BackgroundWorkerMembers

        /// <summary>
        /// Gets or sets a value indicating whether busy appearance of main form is active.
        /// </summary>
        bool IBackgroundOperationSupporter.BusyAppearance {
            // Busy state is read back from the cursor itself, so it reports true only while the
            // cursor is WaitCursor; setting false restores the default cursor, not whatever cursor
            // was set before.
            get { return this.Cursor == Cursors.WaitCursor; }
            set { this.Cursor = value ? Cursors.WaitCursor : Cursors.Default; }
        }

        /// <summary>
        /// Starts the background worker.
        /// </summary>
        /// <param name="workMethod">The work method.</param>
        /// <param name="completedMethod">The completed method.</param>
        /// <param name="workerArgument">The worker argument.</param>
        /// <param name="progressText">The progress text.</param>
        /// <param name="useMarquee">if set to <c>true</c> [use marquee].</param>
        /// <param name="showCancelButton">if set to <c>true</c> [show cancel button].</param>
        /// <param name="completedMethodWithShield">if set to <c>true</c> [complete method with shield].</param>
        /// <returns>BackgroundWorker.</returns>
        BackgroundWorker IBackgroundOperationSupporter.StartBackgroundWorker(DoWorkEventHandler workMethod, RunWorkerCompletedEventHandler completedMethod, object workerArgument, string progressText, bool useMarquee, bool showCancelButton, bool completedMethodWithShield) {
            // The base call receives completedMethodWithShield before showCancelButton, which is a
            // different order from this method's own parameter list; keep both in mind if either
            // signature changes.
            return base.CreateAndStartBackgroundWorker(workMethod, completedMethod, workerArgument, progressText, useMarquee, completedMethodWithShield, showCancelButton);
        }

        #endregion BackgroundWorkerMembers

        private void BtnDbLayerManager_ItemClick(object sender, ItemClickEventArgs e) {
            // The overlay manager must be assigned before ShowDialog so that the frame works on
            // the viewer's live overlays while the modal dialog is open.
            IGeoForm<DbLayerManagerFrame> dlg = Gui.Framework.GuiFramework.FormFactory.GetForm<DbLayerManagerFrame>();
            dlg.Frame.OverlayManager = mapViewer.OverlaysManager;
            dlg.ShowDialog();
        }

        private void BtnObvetorWmsLayerChange_Click(object sender, EventArgs e) {
            // A layer matches only if it and its overlay are visible and the whole chain down to
            // UrlConfig is non-null with the id of the global Obvetor WMS entry; these checks are
            // why the code below dereferences RasterSource.WmsClient without further tests.
            var wmsLayers = mapViewer.OverlaysManager.GetLayers<WmsRasterLayerWrp>(l => l.IsVisible && l.Overlay != null && l.Overlay.IsVisible && l.RasterSource != null && l.RasterSource.WmsClient != null && l.RasterSource.WmsClient.WebMapService != null && l.RasterSource.WmsClient.WebMapService.UrlConfig != null && l.RasterSource.WmsClient.WebMapService.UrlConfig.Id == Core.Configuration.Global.UrlsGlobalConfigEntry.ObvetorWmsConfig.Id);
            // The tile set name to toggle comes from the Tag string of the clicked control;
            // without a visible Obvetor WMS layer or a string Tag the click does nothing.
            if (wmsLayers.Count() > 0 && sender is Control && ((Control)sender).Tag != null && ((Control)sender).Tag is string) {
                string layerToChange = ((Control)sender).Tag as string;
                // Decided once for all matching layers: if any of them already shows the requested
                // tile set, the click removes it everywhere; otherwise it is added everywhere.
                // This keeps all Obvetor WMS layers in the same state instead of toggling each
                // one separately.
                bool removeFromList = wmsLayers.Any(l => l.RasterSource.WmsClient.TileSetConfigs.Any(c => c.Layers.Contains(layerToChange)));
                foreach (WmsRasterLayerWrp layer in wmsLayers.ToArray()) {
                    // Candidate tile sets come from the service capabilities and are kept only if
                    // Format contains "png8", CRS contains "2180" and the lower-cased Layers ends
                    // with "_active"; when none of them contains the requested name, the add
                    // branch leaves this layer unchanged.
                    List<Core.WMS.Capabilities.TileSetInfo> possibleTileSets = layer.RasterSource.WmsClient.WebMapService.GetCapabilities().CapabilitiesInfo.Capability.TileSets.Where(item => item.Format.Contains("png8") && item.CRS.Contains("2180") && item.Layers.ToLower().EndsWith("_active")).ToList();
                    // Edits are made on a copy so that the live TileSetConfigs collection can be
                    // cleared and rebuilt in a set order below.
                    List<WmsTileSetConfig> tileSetInfoList = layer.RasterSource.WmsClient.TileSetConfigs.ToList();
                    if (tileSetInfoList.Any(c => c.Layers.Contains(layerToChange))) {
                        if (removeFromList) {
                            tileSetInfoList.RemoveAll(c => c.Layers.Contains(layerToChange));
                        }
                    } else if (!removeFromList) {
                        Core.WMS.Capabilities.TileSetInfo tileSetInfo = possibleTileSets.FirstOrDefault(ts => ts.Layers.Contains(layerToChange));
                        if (tileSetInfo != null) {
                            tileSetInfoList.Add(new WmsTileSetConfig(tileSetInfo.CRS, tileSetInfo.Format, tileSetInfo.Layers));
                        }
                    }
                    // Rebuild order: entries whose lower-cased name contains both "mapa" and
                    // "active" are appended, and all others are inserted at index 0, so they come
                    // first in reverse order. Example: copy [A, mapa_active, B] gives [A], then
                    // [A, mapa_active], then [B, A, mapa_active].
                    layer.RasterSource.WmsClient.TileSetConfigs.Clear();
                    foreach (WmsTileSetConfig tileSetInfo in tileSetInfoList) {
                        if (tileSetInfo.Layers.ToLower().Contains("mapa") && tileSetInfo.Layers.ToLower().Contains("active")) {
                            layer.RasterSource.WmsClient.TileSetConfigs.Insert(layer.RasterSource.WmsClient.TileSetConfigs.Count, tileSetInfo);
                        } else {
                            layer.RasterSource.WmsClient.TileSetConfigs.Insert(0, tileSetInfo);
                        }
                    }
                }
                // The panel is refreshed first so it shows the new tile sets, then each overlay is
                // redrawn once, even when several matching layers share it.
                RefreshObvetorWmsLayerPanel();
                mapViewer.Refresh(wmsLayers.Select(l => l.Overlay).Distinct().Cast<OverlayWrp>(), true);
            }
        }

        /// <summary>
        /// The tests run in order and the first match wins, so a Tag that passes several tests gets
        /// the earlier index. A Tag of any other type leaves NodeImageIndex as it was.
        /// </summary>
        private void CtrlLayersManager_GetNodeImage(object sender, GetStateImageEventArgs e) {
            if (e.Node.Tag is SwdLayerOverlayWrp) {
                e.NodeImageIndex = 1;
            } else if (e.Node.Tag is LayerOverlayWrp) {
                e.NodeImageIndex = 0;
            } else if (e.Node.Tag is EditableFeatureLayerWrp) {
                e.NodeImageIndex = 4;
            } else if (e.Node.Tag is FeatureLayerWrp) {
                e.NodeImageIndex = 2;
            } else if (e.Node.Tag is RasterLayerWrp) {
                e.NodeImageIndex = 3;
            } else if (e.Node.Tag is List<FeatureInfo>) {
                e.NodeImageIndex = 5;
            } else if (e.Node.Tag is FeatureInfo) {
                e.NodeImageIndex = 6;
            }
        }

        private void CtrlLayersManager_DataSourceRefreshed(object sender, EventArgs e) {
            // After the tree reloads its data source, the legend and the WMS panel are rebuilt
            // from the new layer set.
            RefreshLegend();
            RefreshObvetorWmsLayerPanel();
        }

        private void CtrlLayersManager_ActionExecuting(object sender, LayersTreeManagerActionExecuteEventArgs e) {
            // Delete is handled before the action runs, while the affected layers and overlays can
            // still be read, hidden and queued for redraw.
            if (e.Action == LayersTree.LayersTreeManagerAction.Delete) {
                List<OverlayWrp> overlaysToRedraw = new List<OverlayWrp>();
                foreach (LayerWrp layer in e.AffectedLayers) {
                    // Only layers that are shown on a visible overlay cause a redraw. Their
                    // reloadingLayerIds entry, keyed by the Id string, is removed for every
                    // affected layer, visible or not.
                    if (layer.IsVisible && layer.Overlay.IsVisible) {
                        overlaysToRedraw.Add(layer.Overlay);
                        layer.IsVisible = false;
                    }
                    reloadingLayerIds.Remove(layer.Id.ToString());
                }
                foreach (LayerOverlayWrp overlay in e.AffectedOverlays) {
                    if (overlay.IsVisible) {
                        overlaysToRedraw.Add(overlay);
                        overlay.IsVisible = false;
                    }
                }
                // Features manager and GPS grid get all affected layers, including those inside
                // deleted overlays, so their rows disappear together with the layers.
                RefreshFeaturesManager(e.AllAffectedLayers.OfType<FeatureLayerWrp>());
                RefreshGpsGrid(e.AllAffectedLayers.OfType<SisFeatureLayerWrp>());
                RefreshLoadingMarquee();
                if (overlaysToRedraw.Any()) {
                    // Distinct keeps an overlay from being redrawn twice when it was queued both
                    // through one of its layers and directly.
                    mapViewer.Refresh(overlaysToRedraw.Distinct(), true);
                }
            }
        }

        private void CtrlLayersManager_ActionExecuted(object sender, LayersTreeManagerActionExecuteEventArgs e) {
            // Delete was already handled in ActionExecuting, so only the other actions refresh the
            // features, the GPS grid and the map here; the WMS panel is refreshed after every
            // action.
            if (e.Action != LayersTree.LayersTreeManagerAction.Delete) {
                IEnumerable<FeatureLayerWrp> dataLayers = e.AllAffectedLayers.OfType<FeatureLayerWrp>();
                RefreshFeaturesManager(dataLayers);
                RefreshGpsGrid(dataLayers.OfType<SisFeatureLayerWrp>());
                mapViewer.Refresh(e.AllAffectedOverlays.Cast<OverlayWrp>(), false);
            }
            RefreshObvetorWmsLayerPanel();
        }

        private void CtrlLayersManager_FlagChanged(object sender, LayersManagerFlagChangedEventArgs e) {
            if (e.Flag == LayersManagerControl.LayersManagerFlag.ShowInFeaturesManager) {
                // This only switches features search on; clearing the flag leaves the setting
                // unchanged.
                if (e.State) {
                    Gui.Framework.GuiFramework.MapConfigEntry.MapConfig.General.FeaturesSearchEnabled = true;
                }
            }
        }

        #region Gps features members

        private void CtrlGpsFeatures_Grid_PopupMenuShowing(object sender, GridControlPopupShowingEventArgs e) {
            FeatureInfo focusedFeatureInfo = ctrlGpsFeatures.GetFocusedFeaturesInfo().FirstOrDefault();
            if (focusedFeatureInfo != null) {
                SisFeatureSourceWrp source = focusedFeatureInfo.FeatureLayer.FeatureSource as SisFeatureSourceWrp;
                SisFeatureCapabilities sisCapabilities = source.GetSisCapabilities(focusedFeatureInfo.Feature.Id);
                // The follow check mirrors whether the focused row's feature id equals the
                // followed feature's id, so the menu shows the follow state for that row.
                btnGpsFeatureFollow.Checked = featureToFollow != null && focusedFeatureInfo.Feature != null && focusedFeatureInfo.Feature.Id != null && focusedFeatureInfo.Feature.Id.Equals(featureToFollow.Id);
                if (sisCapabilities != null) {
                    // gps refresh from outside
                    if (sisCapabilities.Gps == null || sisCapabilities.Gps.Count == 0 || sisCapabilities.Gps.All(c => !c.IsManualRefreshAvailable)) {
                        // disable
                        e.BarItemsToDisable.Add(this.btnGpsFeatureRefresh);
                    }
                    // navigate to outside
                    if (sisCapabilities.Navigate == null || sisCapabilities.Navigate.Count == 0) {
                        // disable
                        e.BarItemsToDisable.Add(this.btnGpsFeatureNavigateTo);
                    }
                    // gps refresh time interval change
                    if (sisCapabilities.Gps == null || sisCapabilities.Gps.Count == 0 || sisCapabilities.Gps[0].ParentDevice == null || sisCapabilities.Gps[0].ParentDevice.Kind != Obvetor.Devices.Enums.DeviceKind.DTSTerm) {
                        // The interval menu is enabled only when the first GPS capability belongs
                        // to a DTSTerm device; later GPS entries are not checked.
                        e.BarItemsToDisable.Add(this.menuGpsFeatureRefreshInterval);
                    } else {
                        // The stored interval is shown as a long in the menu editor and is read
                        // back with Convert.ToInt32 when it is changed.
                        this.menuGpsFeatureRefreshInterval.EditValue = (long)sisCapabilities.RefreshInterval;
                    }
                } else {
                    // When the source reports no capabilities for the feature, all three
                    // capability-driven items are disabled.
                    e.BarItemsToDisable.Add(this.btnGpsFeatureRefresh);
                    e.BarItemsToDisable.Add(this.btnGpsFeatureNavigateTo);
                    e.BarItemsToDisable.Add(this.menuGpsFeatureRefreshInterval);
                }
            }
        }

        private void BtnGpsFeatureRefresh_ItemClick(object sender, ItemClickEventArgs e) {
            FeatureInfo focusedFeatureInfo = ctrlGpsFeatures.GetFocusedFeaturesInfo().FirstOrDefault();
            if (focusedFeatureInfo != null) {
                SisFeatureSourceWrp source = focusedFeatureInfo.FeatureLayer.FeatureSource as SisFeatureSourceWrp;
                SisFeatureCapabilities sisCapabilities = source.GetSisCapabilities(focusedFeatureInfo.Feature.Id);
                // A refresh request goes to each GPS capability that allows manual refresh; the
                // others are skipped.
                foreach (var capability in sisCapabilities.Gps.Where(c => c.IsManualRefreshAvailable)) {
                    capability.RefreshRequest();
                }
            }
        }

        private void BtnGpsFeatureNavigateTo_ItemClick(object sender, ItemClickEventArgs e) {
            FeatureInfo focusedFeatureInfo = ctrlGpsFeatures.GetFocusedFeaturesInfo().FirstOrDefault();
            if (focusedFeatureInfo != null) {
                SisFeatureSourceWrp source = focusedFeatureInfo.FeatureLayer.FeatureSource as SisFeatureSourceWrp;
                SisFeatureCapabilities sisCapabilities = source.GetSisCapabilities(focusedFeatureInfo.Feature.Id);
                // Starts a Navigate interaction with no shape kind and passes the capability's
                // Navigate collection as its argument.
                mapInteractionManager.StartInteraction(MapInteractionActivity.Navigate, ShapeKind.None, sisCapabilities.Navigate, false);
            }
        }

        private void MenuGpsFeatureRefreshInterval_EditValueChanged(object sender, EventArgs e) {
            FeatureInfo focusedFeatureInfo = ctrlGpsFeatures.GetFocusedFeaturesInfo().FirstOrDefault();
            if (focusedFeatureInfo != null) {
                SisFeatureSourceWrp source = focusedFeatureInfo.FeatureLayer.FeatureSource as SisFeatureSourceWrp;
                SisFeatureCapabilities sisCapabilities = source.GetSisCapabilities(focusedFeatureInfo.Feature.Id);
                // Convert.ToInt32 throws OverflowException if the edited value is outside the int
                // range.
                sisCapabilities.RefreshInterval = Convert.ToInt32(this.menuGpsFeatureRefreshInterval.EditValue);
            }
        }

        private void BtnGpsFeatureFollow_CheckedChanged(object sender, EventArgs e) {
            FeatureInfo focusedFeatureInfo = ctrlGpsFeatures.GetFocusedFeaturesInfo().FirstOrDefault();
            if (focusedFeatureInfo != null && focusedFeatureInfo.Feature != null && focusedFeatureInfo.Feature.Id != null) {
                if (btnGpsFeatureFollow.Checked) {
                    // Checking the follow button for the feature that is already followed does
                    // nothing, so the map is centered only when a new feature becomes followed.
                    // The centering happens once, in the map SRID, with -1 as the last argument.
                    if (featureToFollow == null || !focusedFeatureInfo.Feature.Id.Equals(featureToFollow.Id)) {
                        featureToFollow = focusedFeatureInfo.Feature;
                        if (focusedFeatureInfo.Feature.GetShape() != null && focusedFeatureInfo.Feature.GetShape().GetCenterPoint() != null) {
                            mapInteractionManager.CenterMap(focusedFeatureInfo.Feature.GetShape().GetCenterPoint(), CoreFramework.MapSrid, -1);
                        }
                    }
                } else {
                    // Unchecking clears following only when the focused row is the followed
                    // feature; unchecking on another row keeps the current feature followed.
                    if (featureToFollow != null && focusedFeatureInfo.Feature.Id.Equals(featureToFollow.Id)) {
                        featureToFollow = null;
                    }
                }
            }
        }

#endregion Gps features members

        #region Docking manager for mini mode

        private void DockManager_Load(object sender, EventArgs e) {
            // The mini-mode panel check runs once the docking layout has loaded.
            CheckMiniModeDockPanels();
        }

        #endregion Docking manager for mini mode

        #region Time synchronizing

        private void ServiceTimeProvider_CurrentServiceTimeGetting(object sender, ValueEventArgs<DateTimeRange> e) {
            // Without a logged user, OU, PSP data or shift system id, e.Value is not set and the
            // provider keeps its own value.
            if (Framework.LoggedUser == null || Framework.LoggedUser.OU == null || Framework.LoggedUser.OU.PSPData == null || !Framework.LoggedUser.OU.PSPData.ShiftSystemId.HasValue) {
                return;
            }
            DateTimeRange resultDateTimeRange = new DateTimeRange();
            var timeToHarmonize = ObraTix.Framework.SystemParameters.GetParameter<DateTime>(SystemParameterKind.ouShiftStartTime);
            DateTime currentDateTime = Framework.GetBusinessTime();
            // The shift start is today at the time of day from ouShiftStartTime, or 08:00 when
            // that parameter is null.
            resultDateTimeRange.Begin = timeToHarmonize == null ? new DateTime(currentDateTime.Year, currentDateTime.Month, currentDateTime.Day, 8, 0, 0) : new DateTime(currentDateTime.Year, currentDateTime.Month, currentDateTime.Day, timeToHarmonize.Value.Hour, timeToHarmonize.Value.Minute, timeToHarmonize.Value.Second);
            switch (Framework.LoggedUser.OU.PSPData.ShiftSystemId.Value) {
                // cykliczne 12-godzinne
                case 1244100001L:
                    // Example with start 08:00: now 21:00 gives +13 h, so begin becomes 20:00
                    // today; now 03:00 gives -5 h, so begin becomes 20:00 yesterday. The -24
                    // branch catches late start times, such as 23:00 with now 01:00 (-22 h), which
                    // gives 23:00 yesterday.
                    if ((currentDateTime - resultDateTimeRange.Begin).TotalHours > 12) {
                        resultDateTimeRange.Begin = resultDateTimeRange.Begin.AddHours(12);
                    } else if ((currentDateTime - resultDateTimeRange.Begin).TotalHours < 0 && (currentDateTime - resultDateTimeRange.Begin).TotalHours >= -12) {
                        resultDateTimeRange.Begin = resultDateTimeRange.Begin.AddHours(-12);
                    } else if ((currentDateTime - resultDateTimeRange.Begin).TotalHours < -12) {
                        resultDateTimeRange.Begin = resultDateTimeRange.Begin.AddHours(-24);
                    }
                    // End is 1 ms before the next shift starts, so consecutive ranges touch but
                    // never overlap.
                    resultDateTimeRange.End = resultDateTimeRange.Begin.AddHours(12).AddMilliseconds(-1);
                    break;
                default:
                    // Every other shift system uses one 24-hour shift: with start 08:00 and now
                    // 06:00, begin moves to yesterday 08:00 and end is today 07:59:59.999.
                    if (currentDateTime < resultDateTimeRange.Begin) {
                        resultDateTimeRange.Begin = resultDateTimeRange.Begin.AddDays(-1);
                    }
                    resultDateTimeRange.End = resultDateTimeRange.Begin.AddHours(24).AddMilliseconds(-1);
                    break;
            }
            e.Value = resultDateTimeRange;
        }

        #endregion Time synchronizing

        private void Wcf_ShowPoint(object point, object description) {
            pendingMapShowObject = null;
            // The point is converted through the default SRID converter; if the result is not a
            // PointShape, nothing is highlighted.
            var pointShape = Core.Projection.ShapeSridConverter.DefaultConverter.Convert((point as Geo.Common.GeoPoint).ToPointShape()) as PointShape;
            if (pointShape != null) {
                Feature feature = new Feature(pointShape);
                feature.ColumnValues.Add("ID", pointShape.Id);
                feature.ColumnValues.Add("WCF_POINT_OPIS", (string)description);
                // The feature carries its shape id and the description, and the description column
                // is named as the highlight label. This single-point call passes true, where the
                // list and line callbacks pass false.
                mapViewer.OverlaysManager.InternalOverlay.HighlightLayer.Highlight(new[] { feature }, true, "WCF_POINT_OPIS");
            }
        }

        private void Wcf_ShowPointList(object pointTupleList) {
            pendingMapShowObject = null;
            var tupleList = (IList<Tuple<GeoPoint, string>>)pointTupleList;
            var pointShapeFeatureList = new List<Feature>();
            foreach (Tuple<GeoPoint, string> tuple in tupleList) {
                // Points that don't convert to a PointShape are skipped, so the highlighted list
                // may be shorter than the input.
                var pointShape = Core.Projection.ShapeSridConverter.DefaultConverter.Convert(tuple.Item1.ToPointShape()) as PointShape;
                if (pointShape != null) {
                    Feature feature = new Feature(pointShape);
                    feature.ColumnValues.Add("ID", pointShape.Id);
                    feature.ColumnValues.Add("WCF_POINT_OPIS", tuple.Item2);
                    pointShapeFeatureList.Add(feature);
                }
            }
            if (pointShapeFeatureList.Any()) {
                mapViewer.OverlaysManager.InternalOverlay.HighlightLayer.Highlight(pointShapeFeatureList, false, "WCF_POINT_OPIS");
            }
            // The first series of the altitude chart is cleared on every call, even when no point
            // could be highlighted.
            if (chartControlAltitude.Series.Any()) {
                chartControlAltitude.Series[0].Points.Clear();
            }
        }

        private void Wcf_ShowPointListLine(object pointList, object description) {
            pendingMapShowObject = null;
            var tupleList = (IList<GeoPoint>)pointList;
            var vertex3DList = new List<Vertex3D>();
            foreach (GeoPoint point in tupleList) {
                var pointShape = Core.Projection.ShapeSridConverter.DefaultConverter.Convert(point.ToPointShape()) as PointShape;
                if (pointShape != null) {
                    // Each converted vertex keeps the source point's Z as its height. Unlike the
                    // point list callback, this one leaves the altitude chart as it is.
                    vertex3DList.Add(pointShape.ToVertex3D(point.Z));
                }
            }
            if (vertex3DList.Any()) {
                // All converted points form one 3D line. When none converts, nothing is drawn, and
                // a single converted point still forms a line.
                LineShape3D l = new LineShape3D(vertex3DList);
                var feature = l.GetFeature();
                feature.ColumnValues.Add("ID", l.Id);
                feature.ColumnValues.Add("WCF_POINT_OPIS", (string)description);
                mapViewer.OverlaysManager.InternalOverlay.HighlightLayer.Highlight(feature, l, false, "WCF_POINT_OPIS", false);
            }
        }
    }
}
