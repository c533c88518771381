/*
 * Partial main map form code covering status reporting, project persistence, UI refresh helpers
 * and the form lifecycle. OnShown loads the remembered or a template project, clears the
 * Initializing flag in a finally block and then runs the title, layer tree and legend refreshes,
 * which all return early while Initializing is still set. It then settles the mini or full GUI
 * mode in the saved config and records the last-run version. OnClosing prompts for and saves
 * modified projects before closing. OnClosed unsubscribes handlers and prepares the viewer for
 * disposal, logging rather than propagating any error.
 */
namespace Obvetor.MapaSTv3
{
#pragma warning disable 1591

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Obvetor.MapaSTv3.Properties;
    using ThinkGeo.MapSuite.Core;
    using Obvetor.Geo.Common;
    using Obvetor.Geo.Gui.Dialogs;
    using Obvetor.MapaSTv3.CommunicationService;
    using Obvetor.MapaSTv3.Core.Configuration;
    using Obvetor.MapaSTv3.Core.Configuration.Global;
    using Obvetor.MapaSTv3.Core.Data;
    using Obvetor.MapaSTv3.Core.Drawing;
    using Obvetor.MapaSTv3.Core.Drawing.Styles;
    using Obvetor.MapaSTv3.Core.Framework;
    using Obvetor.MapaSTv3.Core.Layers;
    using Obvetor.MapaSTv3.Core.Overlays;
    using Obvetor.MapaSTv3.Core.Projection;
    using Obvetor.MapaSTv3.Core.WMS;
    using Obvetor.MapaSTv3.Gui.Controls.Drawing;
    using Obvetor.MapaSTv3.Gui.Controls.Features;
    using Obvetor.MapaSTv3.Gui.Controls.Layers;
    using Obvetor.MapaSTv3.Gui.Controls.Map;
    using Obvetor.MapaSTv3.Gui.Controls.Map.Config;
    using Obvetor.MapaSTv3.Gui.Controls.Map.ExtentManager;
    using Obvetor.MapaSTv3.Gui.Controls.Map.ProjectManager;
    using Obvetor.MapaSTv3.Gui.Forms;
    using Obvetor.MapaSTv3.Gui.Framework;
    using Obvetor.ObraTix.Model.Entities.OU;
    using Obvetor.XACCv3;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Docking;

    public partial class MapMainForm : ObraTix.GUIFramework.MainForm, Gui.Forms.IMainGeoForm, Geo.Common.Threading.IBackgroundOperationSupporter
    {
        /// <summary>
        /// Logs the message at the level that matches its kind, then always shows it in the map
        /// viewer. A kind other than the three checked here is shown but not logged.
        /// </summary>
        private void ReportMessage(GeoMessageKind messageKind, string message)
        {
            if (GeoMessageKind.Information == messageKind)
            {
                CoreFramework.Logger.Info(message);
            }
            else if (GeoMessageKind.Warning == messageKind)
            {
                CoreFramework.Logger.Warning(message);
            }
            else if (GeoMessageKind.Error == messageKind)
            {
                CoreFramework.Logger.Error(message);
            }
            this.mapViewer.ShowMessage(messageKind, message);
        }

        /// <summary>
        /// Does nothing while Initializing. Modified projects are only saved in Advanced GUI mode,
        /// after asking the user when showQuestion is true and without asking otherwise. The map
        /// config is saved on every call that gets past the Initializing check, even if nothing is
        /// saved to the database.
        /// </summary>
        private void PersistMapProjects(bool showQuestion)
        {
            if (this.Initializing)
                return;

            if (this.mapViewer.ProjectsManager.IsAnyModified && (this.guiManager.Mode == GuiMode.Advanced))
            {
                bool acceptChanges = false;
                // The question names the active project when it has unsaved changes; otherwise it
                // refers to the whole project collection.
                if (showQuestion)
                {
                    string question = null;
                    if (this.mapViewer.ProjectsManager.ActiveProject != null && this.mapViewer.ProjectsManager.ActiveProject.PersistenceState != PersistenceState.Normal)
                    {
                        string projectName = this.mapViewer.ProjectsManager.ActiveProject != null ? this.mapViewer.ProjectsManager.ActiveProject.NameWithUserName : "[brak projektu]";
                        question = string.Format("Projekt '{0}' został zmodyfikowany, czy zapisać zmiany?", projectName);
                    }
                    else
                    {
                        question = "Kolekcja projektów została zmodyfikowana, czy zapisać zmiany?";
                    }

                    acceptChanges = GeoMessageBox.ShowQuestion(question) == DialogResult.Yes;
                }
                else
                {
                    acceptChanges = true;
                }
                if (acceptChanges)
                {
                    // The map state is copied into the project before the persister writes it, so
                    // the database receives the current layers and extent.
                    this.mapViewer.ProjectsManager.SaveMapToProject();
                    this.mapViewer.ProjectsManager.DbPersister.Save();
                }
            }

            // Outside mini mode, the active project id is stored so that OnShown can reactivate it
            // on the next start. Guid.Empty is stored when there is no active project.
            if (this.guiManager != null && (this.guiManager.Mode != GuiMode.Mini))
            {
                GuiFramework.MapConfigEntry.MapConfig.General.ActiveProjectId = (this.mapViewer.ProjectsManager.ActiveProject != null) ? this.mapViewer.ProjectsManager.ActiveProject.Id : Guid.Empty;
            }
            GuiFramework.MapConfigEntry.Save();
        }

        /// <summary>
        /// Asks whether to stop following the tracked feature. Yes clears it without centering. No
        /// recenters the map on the feature's shape center. This does nothing when no feature is
        /// being followed.
        /// </summary>
        private void CheckFollowedFeature()
        {
            if (this.featureToFollow != null)
            {
                // Default label used in the question; it is replaced by the value of the first
                // column whose key contains "NAZWA", if any.
                string featureIdText = "wyznaczony pojazd/osobę";
                if (this.featureToFollow.ColumnValues != null)
                {
                    if (this.featureToFollow.ColumnValues.Any(item => item.Key.Contains("NAZWA")))
                    {
                        featureIdText = this.featureToFollow.ColumnValues.First(item => item.Key.Contains("NAZWA")).Value;
                    }
                }

                if (GeoMessageBox.ShowQuestion("Czy na pewno przestać śledzić " + featureIdText + " ?") == DialogResult.Yes)
                {
                    this.featureToFollow = null;
                    return;
                }

                if (this.featureToFollow.GetShape() != null)
                {
                    if (this.featureToFollow.GetShape().GetCenterPoint() != null)
                    {
                        mapInteractionManager.CenterMap(this.featureToFollow.GetShape().GetCenterPoint(), CoreFramework.MapSrid, -1);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a title from the fixed application name plus the active project's name. An
        /// asterisk is added when that project's persistence state is not Normal, for example "Name
        /// - Project*". It is skipped while Initializing.
        /// </summary>
        private void RefreshTitleText()
        {
            if (this.Initializing) return;

            string title = "MapaST 3";

            if (this.mapViewer.ProjectsManager.ActiveProject != null)
            {
                title = title + " - " + this.mapViewer.ProjectsManager.ActiveProject.NameWithUserName;

                if (this.mapViewer.ProjectsManager.ActiveProject.PersistenceState != Core.Data.PersistenceState.Normal)
                {
                    title += "*";
                }
            }

            this.Text = title;
        }

        private void RefreshLayersManager()
        {
            if (!this.Initializing)
            {
                this.ctrlLayersManager.LayersTree.RefreshDataSource();
            }
        }

        /// <summary>
        /// Rebuilds the legend from scratch with one item per visible feature layer. It returns
        /// early while Initializing or when the legend layer is hidden, so a hidden legend keeps
        /// stale items until it is shown and refreshed again.
        /// </summary>
        private void RefreshLegend()
        {
            if (this.Initializing || this.mapViewer.LegendLayer.IsVisible == false) return;

            this.mapViewer.LegendLayer.LegendItems.Clear();

            var textStyleId = GuiFramework.MapConfigEntry.MapConfig.Legend.ItemTextStyleId;
            var textStyle = CoreFramework.GlobalConfig.MapStylesEntry.TextStyles[textStyleId];

            foreach (var currFeatureLayer in this.mapViewer.OverlaysManager.GetVisibleLayers<FeatureLayerWrp>())
            {
                var newLegendItem = new LegendItemWrp();
                newLegendItem.Height = 20;
                newLegendItem.ImageLeftPadding = 5;
                newLegendItem.ImageTopPadding = 7;

                newLegendItem.TextLeftPadding = 5;
                // A deep copy is needed because the layer name is added to this style's column
                // list; adding it to the shared configured style would affect every legend item.
                newLegendItem.TextStyle = textStyle.CloneDeep() as TextStyleWrp;
                newLegendItem.TextStyle.TextColumnsNames.Add(currFeatureLayer.Name);
                // The zoom level is chosen for the current extent and viewer width. The item image
                // then follows the styles that are actually drawn at this scale.
                var zoomLevel = currFeatureLayer.ZoomLevelSet.GetZoomLevelForDrawing(
                    this.mapViewer.CurrentExtent,
                    this.mapViewer.Width,
                    (GeographyUnit)this.mapViewer.MapUnit);
                if (zoomLevel != null)
                {
                    // The last point, line or area style among the custom styles is used. The
                    // image style stays null when no zoom level matches or none of these styles
                    // exist.
                    newLegendItem.ImageStyle = zoomLevel.CustomStyles.Where(
                        item => item is PointStyleWrp ||
                                item is LineStyleWrp ||
                                item is AreaStyleWrp).LastOrDefault();
                }

                this.mapViewer.LegendLayer.LegendItems.Add(newLegendItem);
            }

            // Only the adornment overlay is redrawn, because the legend lives there and the other
            // overlays are unchanged.
            this.mapViewer.Refresh(this.mapViewer.AdornmentOverlay);
        }

        /// <summary>
        /// Rebuilds the quick-access buttons from the semicolon-separated config list, with empty
        /// entries dropped. The panel is hidden while being rebuilt; RefreshObvetorWmsLayerPanel
        /// decides at the end whether it is shown.
        /// </summary>
        private void RebuildObvetorWmsLayerPanel()
        {
            // A null config value gives an empty list. The whole panel is then left hidden.
            string[] showObvetorWmsLayersButtons = GuiFramework.MapConfigEntry.MapConfig.Gui.ShowObvetorWmsLayersButtons == null
                                                   ? new string[] { }
                                                   : GuiFramework.MapConfigEntry.MapConfig.Gui.ShowObvetorWmsLayersButtons.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

            this.pnlObvetorWmsLayers.Visible = false;

            this.pnlObvetorWmsLayers.ClearChildControls();

            if (showObvetorWmsLayersButtons.Length > 0 && GuiFramework.MapConfigEntry.MapConfig.Gui.ShowObvetorWmsLayersQuickAccess)
            {
                // Records whether a user width was set before the new width is assigned, so the
                // visible width can be reset to InitialWidth after the rebuild.
                bool adjustWidth = this.pnlObvetorWmsLayers.UserWidth > 0;
                // Each button takes 80 pixels plus a 10 pixel gap; the extra 40 covers the
                // margins. For example, three buttons give 3 * 90 + 40 = 310.
                this.pnlObvetorWmsLayers.UserWidth = (showObvetorWmsLayersButtons.Length * 90) + 40;

                int left = 15;
                foreach (var buttonLayerName in showObvetorWmsLayersButtons)
                {
                    DevExpress.XtraEditors.SimpleButton buttonObvetorWms = new DevExpress.XtraEditors.SimpleButton();
                    buttonObvetorWms.Appearance.BackColor = Color.Transparent;
                    buttonObvetorWms.Appearance.Options.UseBackColor = true;
                    buttonObvetorWms.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                    buttonObvetorWms.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    buttonObvetorWms.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
                    // Buttons start at x = 15 and advance by width plus 10, so three buttons sit
                    // at 15, 105 and 195.
                    buttonObvetorWms.Location = new Point(left, 10);
                    buttonObvetorWms.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
                    buttonObvetorWms.LookAndFeel.UseDefaultLookAndFeel = false;
                    buttonObvetorWms.Name = "btnObvetorWms" + buttonLayerName;
                    buttonObvetorWms.Size = new Size(80, 100);
                    buttonObvetorWms.TabIndex = 0;
                    // The tag keeps the raw layer name for matching against the WMS tile set
                    // layers, while the text shows it with underscores turned into spaces.
                    buttonObvetorWms.Tag = buttonLayerName;
                    buttonObvetorWms.Text = buttonLayerName.Replace("_", " ");

                    buttonObvetorWms.Click += this.BtnObvetorWmsLayerChange_Click;

                    left += buttonObvetorWms.Width + 10;

                    this.pnlObvetorWmsLayers.Controls.Add(buttonObvetorWms);
                }

                this.pnlObvetorWmsLayers.RefreshChildControls();
                if (adjustWidth)
                {
                    this.pnlObvetorWmsLayers.Width = this.pnlObvetorWmsLayers.InitialWidth;
                }
            }

            this.RefreshObvetorWmsLayerPanel();
        }

        /// <summary>
        /// Shows the panel only when at least one visible WMS layer from the Obvetor WMS service
        /// is loaded and buttons are configured. Each button's image shows whether its layer is in
        /// the tile sets of those layers.
        /// </summary>
        private void RefreshObvetorWmsLayerPanel()
        {
            // Selects the WMS raster layers whose service URL config matches the configured
            // quick-access WMS entry. Every link in the chain is null-checked, and the layer and
            // its overlay must both be visible.
            var layers = mapViewer.OverlaysManager.GetLayers<WmsRasterLayerWrp>(l =>
                        l.IsVisible &&
                        l.Overlay != null &&
                        l.Overlay.IsVisible &&
                        l.RasterSource != null &&
                        l.RasterSource.WmsClient != null &&
                        l.RasterSource.WmsClient.WebMapService != null &&
                        l.RasterSource.WmsClient.WebMapService.UrlConfig != null &&
                        l.RasterSource.WmsClient.WebMapService.UrlConfig.Id == UrlsGlobalConfigEntry.ObvetorWmsConfig.Id)
                    .ToArray();

            // The buttons config check here is a string length test on the raw semicolon list, so
            // a non-empty but all-separator value still passes.
            if (layers.Count() > 0 && GuiFramework.MapConfigEntry.MapConfig.Gui.ShowObvetorWmsLayersQuickAccess &&
                GuiFramework.MapConfigEntry.MapConfig.Gui.ShowObvetorWmsLayersButtons != null && GuiFramework.MapConfigEntry.MapConfig.Gui.ShowObvetorWmsLayersButtons.Length > 0)
            {
                this.pnlObvetorWmsLayers.Visible = true;

                foreach (var button in this.pnlObvetorWmsLayers.Controls.OfType<DevExpress.XtraEditors.SimpleButton>())
                {
                    // A button is "on" when any matching layer has a tile set whose layer list
                    // contains the button's tag. Two tags get dedicated on and off images; every
                    // other tag uses the generic layer image.
                    if (layers.Any(l => l.RasterSource.WmsClient.TileSetConfigs.Any(c => c.Layers.Contains(button.Tag.ToString()))))
                    {
                        if ("Hydranty".Equals(button.Tag))
                        {
                            button.Image = Resources.HydrantOn_64;
                        }
                        else if ("Rejony_operacyjne".Equals(button.Tag))
                        {
                            button.Image = Resources.AreaOn_64;
                        }
                        else
                        {
                            button.Image = Resources.LayerOn_64;
                        }
                    }
                    else
                    {
                        if ("Hydranty".Equals(button.Tag))
                        {
                            button.Image = Resources.HydrantOff_64;
                        }
                        else if ("Rejony_operacyjne".Equals(button.Tag))
                        {
                            button.Image = Resources.AreaOff_64;
                        }
                        else
                        {
                            button.Image = Resources.LayerOff_64;
                        }
                    }
                }

                this.pnlObvetorWmsLayers.Refresh();
            }
            else
            {
                this.pnlObvetorWmsLayers.Visible = false;
            }
        }

        /// <summary>
        /// Only layers that are shown in the objects manager trigger a refresh. The manager is then
        /// reloaded with all such visible layers, not just the affected ones, and each is opened
        /// before being shown.
        /// </summary>
        private void RefreshFeaturesManager(IEnumerable<FeatureLayerWrp> affectedLayers)
        {
            var realAffectedLayers = affectedLayers.Where(item => item.IsVisibleInObjectsManager);
            if (realAffectedLayers.Any())
            {
                List<FeatureLayerWrp> visibleLayers = this.mapViewer.OverlaysManager.GetVisibleLayers<FeatureLayerWrp>()
                                                              .Where(item => item.IsVisibleInObjectsManager)
                                                              .ToList();

                visibleLayers.ForEach(item => item.Open());

                this.ctrlFeaturesManager.ShowFeatures(Gui.Controls.Features.FeaturesManagerControl.FeaturesMode.Global, visibleLayers);
            }
        }

        /// <summary>
        /// Any affected layer resets the GPS grid data source to every currently visible SIS
        /// feature layer.
        /// </summary>
        private void RefreshGpsGrid(IEnumerable<SisFeatureLayerWrp> affectedLayers)
        {
            if (affectedLayers.Any())
            {
                this.ctrlGpsFeatures.DataSource = this.mapViewer.OverlaysManager.GetVisibleLayers<SisFeatureLayerWrp>().Cast<FeatureLayerWrp>();
            }
        }

        /// <summary>
        /// Shows a running marquee with the count of layers still reloading, for example "(2)".
        /// When the set is empty, the marquee is hidden and stopped.
        /// </summary>
        private void RefreshLoadingMarquee()
        {
            if (this.reloadingLayerIds.Any())
            {
                this.barMarquee.Text = string.Format("Odświeżanie warstw ({0})...", this.reloadingLayerIds.Count);
                this.barMarquee.Properties.Stopped = false;
                this.barMarquee.Visible = true;
            }
            else
            {
                this.barMarquee.Visible = false;
                this.barMarquee.Properties.Stopped = true;
                this.barMarquee.Text = string.Empty;
            }
        }

        /// <summary>
        /// Compares dot-separated numeric versions part by part, up to the length of the new
        /// version. An empty old version counts as greater. For example, "1.2" to "1.3" gives true,
        /// and "1.2.3" to "1.2" gives false. Any parse failure, or a new version with more parts
        /// than the old one (such as "1.2" to "1.2.0"), throws inside the try, and the catch
        /// returns true.
        /// </summary>
        private bool IsVersionGreater(string oldVersion, string newVersion)
        {
            if (string.IsNullOrEmpty(oldVersion))
            {
                return true;
            }

            try
            {
                var oldV = oldVersion.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries).Select(p => int.Parse(p)).ToArray();
                var newV = newVersion.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries).Select(p => int.Parse(p)).ToArray();

                for (int i = 0; i < newV.Length; i++)
                {
                    if (newV[i] > oldV[i])
                    {
                        return true;
                    }
                    else if (newV[i] < oldV[i])
                    {
                        return false;
                    }
                }

                // --->> Jeżeli doszliśmy tutaj, to wersja jest taka sama
                return false;
            }
            catch
            {
                ////Zapewne byla juz nowa wersja, a stable podbija wersje - zakladamy, ze to nowa.
                return true;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            SystemParameter<string> version;
            try
            {
                // --->> Jeżeli nie jesteśmy w trybie na minimanga
                if (this.guiManager.Mode != GuiMode.Mini)
                {
                    // Loading runs when it is not interactive, or when the user declines to cancel
                    // it. The remembered active project is used if it still exists; otherwise the
                    // first template project is used, and no project is loaded when there is none.
                    if (!this.interactiveLoading || GeoMessageBox.ShowQuestion("Anulować ładowanie projektu?") == DialogResult.No)
                    {
                        var activeProjectId = GuiFramework.MapConfigEntry.MapConfig.General.ActiveProjectId;
                        if (this.mapViewer.ProjectsManager.ContainsProject(activeProjectId))
                        {
                            this.mapViewer.ProjectsManager.ActivateProject(activeProjectId);
                            this.mapViewer.ProjectsManager.LoadProjectToMap();
                        }
                        else
                        {
                            var projects = this.mapViewer.ProjectsManager.GetProjects(false).Where(p => p.ProjectKind == MapProjectKind.Template);
                            if (projects.Any())
                            {
                                activeProjectId = projects.First().Id;
                                this.mapViewer.ProjectsManager.ActivateProject(activeProjectId);
                                this.mapViewer.ProjectsManager.LoadProjectToMap();
                            }
                        }
                    }

                    // With no overlays loaded, the map is zoomed to the logged-in unit's
                    // coordinates. A fixed fallback point is used when the service returns none.
                    if (!this.mapViewer.OverlaysManager.Overlays.Any())
                    {
                        // --->>Wyśrodkuj mapę na OU - musi być zalogowany ou
                        if (CoreFramework.LoggedUser.OuId != null)
                        {
                            var coords = ObraTix.Framework.ServicesFactory.GetMapsService().GetOuCoords(CoreFramework.LoggedUser.OuId.Value);
                            if (coords == null)
                            {
                                coords = new GeoPoint(19.48055555, 52.06916666);
                            }

                            this.mapViewer.ExtentManager.ZoomToShapes(new BaseShape[] { coords.ToPointShape() }, Obvetor.Geo.Common.Projection.SridRepository.EPSG_4326, ExtentFollowMode.Always, ExtentFollowKind.CenterAndFit);
                        }
                    }
                }
            }
            finally
            {
                // The finally block guarantees that the viewer becomes visible and Initializing is
                // cleared even if project loading throws. Initializing must be false before the
                // three refresh calls, because each of them returns early while it is set.
                try
                {
                    // Incoming service calls are enabled only after loading, and a failure here is
                    // logged so the rest of the cleanup still runs.
                    mapService.CanProcessCalls = true;
                }
                catch (Exception ex)
                {
                    CoreFramework.Logger.Error(ex);
                }

                this.mapViewer.Visible = true;
                this.Initializing = false;

                this.RefreshTitleText();
                this.RefreshLayersManager();
                this.RefreshLegend();

                this.ctrlLayersManager.LayersTreeExpanded = this.mapViewer.OverlaysManager.LayersTreeExpanded;
                this.mapViewer.Refresh();
            }

            // In mini mode, the dock panels are checked, mini-mode layers are loaded unless the
            // user has the areas survey certificate, and the WMS raster layers of the configured
            // service are always loaded with a completion callback.
            if (this.guiManager.Mode == GuiMode.Mini)
            {
                this.CheckMiniModeDockPanels();
                if (!CoreFramework.LoggedUser.HasCertificate(MapModule.AreasSurvey))
                {
                    this.LoadMiniModeLayers(false);
                }

                IWebMapService obvetorWmsConfig = CoreFramework.WebServiceFactory.GetWebMapService(Obvetor.MapaSTv3.Core.Configuration.Global.UrlsGlobalConfigEntry.ObvetorWmsConfig);
                CoreFramework.LayersFactory.LoadWmsRasterLayers(new IWebMapService[] { obvetorWmsConfig }, this.LayerLoadCompletedInMiniModeCallback);
            }
            else if (!CoreFramework.LoggedUser.HasCertificate(MapModule.StcSituation))
            {
                ////W tym wypadku na 100% nie ma certyfikatu od mapy, więc d...zemu służyłby wybór trybu, skoro możemy mieć tylko mini?
                GuiFramework.MapConfigEntry.MapConfig.General.MiniModeQuestion = true;
                // Only the stored config is switched to mini mode and saved here; guiManager.Mode
                // is not changed in this method.
                GuiFramework.MapConfigEntry.MapConfig.Gui.Mode = GuiMode.Mini;

                GuiFramework.MapConfigEntry.Save();
            }
            else if (CoreFramework.LoggedUser.HasCertificate(MapModule.CablesService) && !GuiFramework.MapConfigEntry.MapConfig.General.MiniModeQuestion)
            {
                // The question flag is set before asking, so the user is asked only once whatever
                // the answer.
                GuiFramework.MapConfigEntry.MapConfig.General.MiniModeQuestion = true;
                string question = "Moduł Mapa-ST został rozszerzony o możliwość pracy w trybie MapaMini.<BR>" +
                                  "Czy uruchomić ten tryb pracy?";
                if (GeoMessageBox.ShowQuestion(question) == DialogResult.Yes)
                {
                    GuiFramework.MapConfigEntry.MapConfig.Gui.Mode = GuiMode.Mini;
                }

                GuiFramework.MapConfigEntry.Save();
            }

            // When no version is stored or the running version is newer, the current version is
            // stored and a fixed web page is opened. The process is first started by address, and
            // if that throws, through iexplore.exe; a second failure is only logged.
            version = ObraTix.Framework.SystemParameters.GetParameter<string>(SystemParameterKind.lastRunningMapVersion);
            if (version == null || this.IsVersionGreater(version.Value, Application.ProductVersion))
            {
                ObraTix.Framework.SystemParameters.SetParameter(SystemParameterKind.lastRunningMapVersion, Application.ProductVersion);
                try
                {
                    Process.Start("http://mapa.example");
                }
                catch
                {
                    try
                    {
                        Process.Start("iexplore.exe", "http://mapa.example");
                    }
                    catch (Exception ex)
                    {
                        ObraTix.Framework.Logger.Error(ex);
                    }
                }
            }
        }

        /// <summary>
        /// A pending show request waits until the window has a usable size. Queued messages are
        /// processed first, and the request is dispatched to the handler for its kind only when the
        /// window is not minimized.
        /// </summary>
        protected override void OnClientSizeChanged(EventArgs e)
        {
            base.OnClientSizeChanged(e);

            var po = this.pendingMapShowObject;

            if (po != null)
            {
                Application.DoEvents();
                if (this.WindowState != FormWindowState.Minimized)
                {
                    switch (po.Kind)
                    {
                        case PendingMapShowObjectKinds.SPA:
                            this.Wcf_GeocodeSpa(po.Id, po.Description, po.Argument);
                            break;

                        case PendingMapShowObjectKinds.WKT:
                            this.Wcf_ShowWktShape(po.Id, po.Description, po.Argument);
                            break;

                        case PendingMapShowObjectKinds.WKB:
                            this.Wcf_ShowWkbShape(po.Id, po.Description, po.Argument);
                            break;

                        case PendingMapShowObjectKinds.GeoJSON:
                            this.Wcf_ShowGeoJsonShape(po.Id, po.Description, po.Argument);
                            break;
                    }
                }
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Runs before the base call so the save prompt appears before Closing handlers. It is
            // not affected by whether the close is later cancelled.
            this.PersistMapProjects(true);

            base.OnClosing(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            // Every cleanup step is inside one try block, so an error is logged and base.OnClosed
            // still runs. Steps after the failing one are skipped.
            try
            {
                if (GuiFramework.MapConfigEntry.MapConfig != null)
                {
                    GuiFramework.MapConfigEntry.MapConfig.ConfigChanged -= this.MapConfig_ConfigChanged;
                }

                if (mapService != null)
                {
                    mapService.Close();
                }

                if (ObraTix.Framework.XACC != null)
                {
                    // Subscriptions are removed only while the connection is up.
                    if (ObraTix.Framework.XACC.Connected)
                    {
                        ObraTix.Framework.XACC.RemoveSubscription(this.XACC_ProcessIncFrame);
                        ObraTix.Framework.XACC.RemoveSubscription(this.XACC_ProcessDispatchFrame);
                        ObraTix.Framework.XACC.RemoveSubscription(this.XACC_ProcessBSISFrame);
                    }
                }

                this.mapViewer.DisposePrepare();
            }
            catch (Exception ex)
            {
                CoreFramework.Logger.Error(ex);
            }

            base.OnClosed(e);
        }

        protected override void InitializeStateManager()
        {
            // The state manager is bound to the dock manager; the handler reacts when saved user
            // settings are restored.
            this.StateManager = new ObraTix.GUIFramework.StateManager(this, dockManager, false);

            this.StateManager.UserSettingsRestored += this.StateManager_UserSettingsRestored;
        }
    }
#pragma warning restore 1591
}
