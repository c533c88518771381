/*
 * Sets up the main map form: the viewer's events, the persisted map settings and the ribbon items
 * each GUI mode may show. It also swaps layer templates when the mode switches into and out of
 * Mini. InitializeMapViewer routes viewer, project, interaction and routing events to the form's
 * handlers. InitializeMapSettings loads or applies the map config and prepares the workspace and
 * cache folders. InitializeGuiManager fills the mode manager's item lists and hides items the
 * logged user's certificates do not allow. The other methods share the global layer template entry
 * and PREVIOUS_LAYERS_XML_PATH: entering Mini writes the current templates there, and leaving Mini
 * reads them back and deletes the file.
 */
using System;
using System.Xml.Linq;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;

using ThinkGeo.MapSuite.Core;

using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.Serialization;

using Obvetor.MapaSTv3.Core.Configuration.Global;
using Obvetor.MapaSTv3.Core.Configuration.Manager;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Gui.Controls.Map.Config;
using Obvetor.MapaSTv3.Gui.Framework;
using Obvetor.MapaSTv3.Gui.Controls.Map.ProjectManager;



using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Search;
using Obvetor.MapaSTv3.Gui.Controls.Map;
using Obvetor.MapaSTv3.Core.Selection.Events;
using Obvetor.MapaSTv3.Core.WMS.Common;

using static Obvetor.ObraTix.Framework;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using Obvetor.Geo.Gui.Dialogs;
using Obvetor.MapaSTv3.Gui.Forms;
using Obvetor.MapaSTv3.Core.Routing;
using Obvetor.MapaSTv3.Core.WMS;
using DevExpress.XtraPrinting;
using DevExpress.XtraCharts;

namespace Obvetor.MapaSTv3
{
    partial class MapMainForm
    {
        #region Mapa

        /// <summary>
        /// Any exception is logged and swallowed, so a failure partway leaves the later handlers
        /// unattached and the user sees no message.
        /// </summary>
        private void InitializeMapViewer()
        {
            try
            {
                // Gives the viewer the framework's zoom levels, converted to a zoom level set.
                mapViewer.ZoomLevelSet = CoreFramework.ZoomLevels.ToZoomLevelSet();
                mapViewer.OverlaysManager.LayersChanging += MapViewer_OverlaysManager_LayersChanging;

                // Persisted projects are loaded before the handlers below are attached. Anything
                // raised during this Load therefore does not reach RefreshTitleText or the project
                // handlers.
                mapViewer.ProjectsManager.DbPersister.Load();
                mapViewer.ProjectsManager.DbPersister.ProjectsSaved += (s, a) => RefreshTitleText();
                mapViewer.ProjectsManager.MapCleared += MapViewer_ProjectsManager_MapCleared;
                // Just before another project becomes active, PersistMapProjects(true) runs for
                // the current projects.
                mapViewer.ProjectsManager.ProjectActivating += (s, a) => PersistMapProjects(true);
                mapViewer.ProjectsManager.ProjectLoaded += MapViewer_ProjectsManager_ProjectLoaded;
                mapViewer.ProjectsManager.ProjectUnloaded += (s, a) => RefreshTitleText();
                mapViewer.ProjectsManager.ActiveProjectPersistenceStateChanged += (s, a) => RefreshTitleText();

                mapViewer.InteractionOverlay.NearestFeatureSearchLayerFiltering += MapViewer_InteractionOverlay_NearestFeatureSearchLayerFiltering;
                mapViewer.InteractionOverlay.NearestFeaturesFound += MapViewer_InteractionOverlay_NearestFeaturesFound;
                mapViewer.InteractionOverlay.FeatureSelected += MapViewer_InteractionOverlay_FeatureSelected;
                // The cursor is a hand while an interaction runs and goes back to an arrow when it
                // stops.
                mapViewer.InteractionOverlay.InteractionStarted += (s, a) => mapViewer.Cursor = Cursors.Hand;
                mapViewer.InteractionOverlay.InteractionStopped += (s, a) => mapViewer.Cursor = Cursors.Arrow;

                // Gives the internal highlight and routing layers their display names.
                mapViewer.OverlaysManager.InternalOverlay.HighlightLayer.Name = "Podświetlenie";
                mapViewer.OverlaysManager.InternalOverlay.RoutingLayer.Name = "Trasa";

                mapViewer.RoutingManager.RouteFound += MapViewer_RoutingManager_RouteFound;
                mapViewer.RoutingManager.ServiceAreaFound += MapViewer_RoutingManager_ServiceAreaFound;

                // The interaction manager is built after the viewer handlers and takes the layers
                // tree from ctrlLayersManager, so that control must already be set up when this
                // method runs.
                mapInteractionManager = new MapInteractionManager(mapViewer);
                mapInteractionManager.LayersTree = ctrlLayersManager.LayersTree;
                mapInteractionManager.InteractionStopped += MapInteractionManager_InteractionStopped;
                mapInteractionManager.FeaturesBoundingInteractionEnded += MapInteractionManager_FeaturesBoundingInteractionEnded;
                mapInteractionManager.WmsInfoInteractionEnded += MapInteractionManager_WmsInfoInteractionEnded;
            }
            catch (Exception exc)
            {
                CoreFramework.Logger.Error(exc);
            };
        }

        #endregion

        #region Ustawienia

        private void InitializeMapSettings()
        {
            // The persister is set before Load below, so Load reads through it.
            GuiFramework.MapConfigEntry.Persister = new GalneniaUserParameterPersister();
            GuiFramework.MapConfigEntry.MapConfig.ConfigChanged += MapConfig_ConfigChanged;
            // When nothing has been persisted yet, the handler is called directly with every
            // section. The defaults are then applied as if all sections had changed.
            if (GuiFramework.MapConfigEntry.IsPersisted)
                GuiFramework.MapConfigEntry.Load();
            else
                MapConfig_ConfigChanged(null, new MapConfigChangedEventArgs(GuiFramework.MapConfigEntry.MapConfig.Sections));

            // Workspace directories are assigned and created here. On failure only a warning is
            // shown in the viewer and startup continues.
            if (!CoreFramework.UserConfig.WorkspacePathEntry.Config.AutoAssignAndCreateDirectories())
                mapViewer.ShowMessage(GeoMessageKind.Warning, "Nie można utworzyć folderu roboczego w podanej lokalizacji.<BR>Ustawiono ścieżkę domyślną.");

            // Cache tiles are cleared only when a cache directory path is set. The clear mode
            // comes from the general map config loaded above, so this step must follow it.
            if (CoreFramework.UserConfig.WorkspacePathEntry.Config.CacheDirectory.HasPath)
            {
                try
                {
                    CoreFramework.UserConfig.WorkspacePathEntry.Config.DeleteCacheTiles(GuiFramework.MapConfigEntry.MapConfig.General.CacheClearMode);
                }
                catch (Exception exc)
                {
                    // A failed cache clear is logged and reported in an error box, but settings
                    // initialization still completes.
                    CoreFramework.Logger.Error(exc);
                    GeoMessageBox.ShowError("Nie można opróżnić folderu buforowania w podanej lokalizacji.");
                }
            }
        }

        #endregion

        #region Funkcjonalności

        /// <summary>
        /// Builds guiManager, which the mode-change handler and CheckMiniModeDockPanels depend on.
        /// It has three lists: the items shown in simple mode, the items shown in Mini mode, and
        /// the items hidden for this user.
        /// </summary>
        private void InitializeGuiManager()
        {
            guiManager = new MainGeoFormManager(this);
            // The handler is attached before the lists are filled. It does nothing while
            // Initializing is set, so any mode event raised during setup is ignored.
            guiManager.OnModeChanged += this.GuiManager_OnModeChanged;

            guiManager.SimpleModeItems.AddRange(new BarItem[]{
                menuProjects,
                menuProjectsTemplates,
                btnLogout,
                btnExit,

                menuSwdLayerAdd,
                btnOuLayerAdd,
                btnKogLayerAdd,
                btnSisLayerAdd,
                btnOtherSisLayerAdd,
                btnRepLayerAdd,
                btnIncLayerAdd,

                btnZoomFit,
                btnZoomIn,
                btnZoomOut,
                menuExtent,
                btnExtentAdd,
                btnSelection,
                btnSelectionClear,
                btnInfoFeatures,
                btnInfoDistance,
                btnCoordsCopy,
                btnCoordsShow,
                btnTelephoneCoordsShow,
                btnInfoFeaturesWms,
                btnInfoSumLbl,
                btnMapReload,
                menuMapShowHide,
                chckMapShowDimensions,
                chckMapShowScaleBar,
                chckMapShowLegend,
                chckMapShowTooltips,
                chckMapShowUserTips,
                chckMapShowOutdatedSIS,
                menuMapClear,
                btnMapClear,
                btnHighlightClear,

                edtSearchValue,
                edtSearchCondition,
                btnSearch,
                btnSearchAdvanced,

                edtGeocodingAddress,
                btnGeocoding,
                btnGeocodingAdvanced,

                edtChainageKind,
                edtChainageRoad,
                edtChainageDistance,
                btnChainage,

                edtForestDistrict,
                edtForestAddress,
                edtForestUseOuDistrict,
                btnForest,

                btnPrint,
                btnPrintPreview,
                btnPrintQuick,
                btnPrintSettings,
                btnPageSetupMargins,
                btnPageSetupOrientation,
                btnPageSetupColor,
                btnExportToPdf,
                btnExportToJpg,
                btnExportToPng,
                btnExportToTiff,
                btnExportToBmp,
                btnExportToGif,

                btnToolSettings,
                menuToolWindows,
                btnToolAbout,

                labLocationCaption,
                labLocationX,
                labLocationY,
                labZoomLevelCaption,
                menuZoomLevel,
                labLoggedUser,

                btnCenterMap,
                btnShowAddress,
                btnShowInGoogleMaps
            });

            // Every Mini item also appears in the simple list. Mini keeps only session, zoom,
            // measuring, coordinate, reload, clear, tool and status items.
            guiManager.MiniModeItems.AddRange(new BarItem[]{
                btnLogout,
                btnExit,

                btnZoomFit,
                btnZoomIn,
                btnZoomOut,
                btnInfoDistance,
                btnCoordsCopy,
                btnCoordsShow,
                btnTelephoneCoordsShow,
                btnMapReload,
                menuMapClear,
                btnMapClear,
                btnHighlightClear,

                btnToolSettings,
                menuToolWindows,
                btnToolAbout,

                labLocationCaption,
                labLocationX,
                labLocationY,
                labZoomLevelCaption,
                menuZoomLevel,
                labLoggedUser,

                btnCenterMap,
                btnShowAddress,
                btnShowInGoogleMaps
            });

            // The geocoding group is hidden only when the user lacks both certificates; either one
            // keeps it visible.
            if (!CoreFramework.LoggedUser.HasCertificate(MapModule.Geocoding) && !CoreFramework.LoggedUser.HasCertificate(MapModule.ObvetorWms))
                guiManager.HiddenItems.AddRange(rbnGrpGeocoding.ItemLinks.Cast<BarItemLink>().Select(item => item.Item));

            // Items are collected through each group's item links, so every item linked in the
            // group is hidden.
            if (!CoreFramework.LoggedUser.HasCertificate(MapModule.Routing))
                guiManager.HiddenItems.AddRange(rbnGrpRoute.ItemLinks.Cast<BarItemLink>().Select(item => item.Item));

            if (!CoreFramework.LoggedUser.HasCertificate(MapModule.ServiceArea))
                guiManager.HiddenItems.AddRange(rbnGrpServiceArea.ItemLinks.Cast<BarItemLink>().Select(item => item.Item));

            // Route points and the route menu serve both routing and service area. They are hidden
            // only when the user has neither certificate.
            if (!CoreFramework.LoggedUser.HasCertificate(MapModule.Routing) && !CoreFramework.LoggedUser.HasCertificate(MapModule.ServiceArea))
            {
                guiManager.HiddenItems.AddRange(rbnGrpRoutePoints.ItemLinks.Cast<BarItemLink>().Select(item => item.Item));
                guiManager.HiddenItems.Add(menuRoute);
            }

            // These five route and GPS items are hidden for every user, whatever certificates are
            // held.
            guiManager.HiddenItems.Add(btnRouteMiddlePoint);
            guiManager.HiddenItems.Add(btnRouteMiddlePointsClear);
            guiManager.HiddenItems.Add(btnRouteRoadblockPoint);
            guiManager.HiddenItems.Add(btnRouteRoadblocksClear);
            guiManager.HiddenItems.Add(btnGpsRoutes);

            // Warstwy WMS
            if (!CoreFramework.LoggedUser.HasCertificate(MapModule.Wms))
            {
                guiManager.HiddenItems.AddRange(new BarItem[]{
                    menuWmsLayerAdd,
                    btnInfoFeaturesWms
                });

                guiManager.HiddenItems.AddRange(rbnGrpAdminWms.ItemLinks.Cast<BarItemLink>().Select(item => item.Item));
            }

            // Warstwy Obvetor WMS
            if (!CoreFramework.LoggedUser.HasCertificate(MapModule.ObvetorWms))
            {
                guiManager.HiddenItems.AddRange(new BarItem[]{
                    btnObvetorWmsLayerAdd,
                    btnShowAddress,
                    btnInfoSumLbl
                });
            }
            else
            {
                // Even with the certificate, btnInfoSumLbl is hidden unless the logged user's OU
                // type id equals this exact value.
                if (LoggedUser.OU.TypeId != 614100001L)
                    guiManager.HiddenItems.Add(btnInfoSumLbl);
            }

            // Otwarte dane Sis
            if (!CoreFramework.LoggedUser.HasCertificate(MapModule.Download_WMS_OD) || FactoryProvider.DBProviderKind != Obvetor.DBAccess.Implementation.ObvetorDBProviderKind.Oracle)
            {
                // btnOtherSisLayerAdd is hidden when the certificate is missing, or when the
                // database provider is anything other than Oracle.
                guiManager.HiddenItems.AddRange(new BarItem[]{
                    btnOtherSisLayerAdd
                });
            };

            // Without this certificate, both the database layer menu and the SQL Server admin
            // group are hidden.
            if (!CoreFramework.LoggedUser.HasCertificate(MapModule.SqlServer))
            {
                guiManager.HiddenItems.Add(menuDbLayerAdd);
                guiManager.HiddenItems.AddRange(rbnGrpAdminSqlServer.ItemLinks.Cast<BarItemLink>().Select(item => item.Item));
            }

            if (!CoreFramework.LoggedUser.HasCertificate(MapModule.Editing))
            {
                // SelectMany flattens every group of the edit page into its items, so the whole
                // page's content is hidden, not just one group.
                guiManager.HiddenItems.AddRange(rbnPgEdit
                        .Groups.Cast<RibbonPageGroup>()
                        .SelectMany(rbnGroup => rbnGroup.ItemLinks.Cast<BarItemLink>(),
                            (rbnGroup, itemLink) => itemLink.Item));
            };

            // The mode is read when this runs: in Mini mode the predefined layer items stay, even
            // without the certificate.
            if (!CoreFramework.LoggedUser.HasCertificate(MapModule.LayersTemplates) && guiManager.Mode != GuiMode.Mini)
            {
                guiManager.HiddenItems.AddRange(rbnPgPredefinedLayers
                    .Groups.Cast<RibbonPageGroup>()
                    .SelectMany(rbnGroup => rbnGroup.ItemLinks.Cast<BarItemLink>(),
                        (rbnGroup, itemLink) => itemLink.Item));

                guiManager.HiddenItems.Add(btnLayerTemplatesManager);
            }

            // Only administrators and service users keep the admin page items.
            if (!CoreFramework.LoggedUser.IsAdministratorOrServiceUser)
            {
                guiManager.HiddenItems.AddRange(rbnPgAdmin
                    .Groups.Cast<RibbonPageGroup>()
                    .SelectMany(rbnGroup => rbnGroup.ItemLinks.Cast<BarItemLink>(),
                        (rbnGroup, itemLink) => itemLink.Item));
            }
        }

        /// <summary>
        /// Replaces the global layer templates with those read from MapaMini.mplx in the
        /// executable's folder, saves them and rebuilds the template buttons. When
        /// saveOldLayersConfig is true, the current templates are first written to
        /// PREVIOUS_LAYERS_XML_PATH so that leaving Mini can restore them. Any failure is logged
        /// and shown in an error box. If the Mini file cannot be read, the previous templates stay
        /// in place, though the backup may already have been written.
        /// </summary>
        private void LoadMiniModeLayers(bool saveOldLayersConfig)
        {
            try
            {
                XDocument document = null;

                // With no current templates nothing is written, so a backup file left from an
                // earlier switch stays as it was.
                if (saveOldLayersConfig && CoreFramework.GlobalConfig.LayerTemplatesEntry.Configs.Count > 0)
                {
                    document = XmlSerializationHelper.Serialize(CoreFramework.GlobalConfig.LayerTemplatesEntry.Configs.Cast<IXmlWritable>(), "layers");
                    string oldSettings = XmlSerializationHelper.DocumentToText(document);
                    // The local user app data folder is created first because the file is written
                    // with File.WriteAllText.
                    if (!Directory.Exists(Application.LocalUserAppDataPath)) Directory.CreateDirectory(Application.LocalUserAppDataPath);
                    File.WriteAllText(PREVIOUS_LAYERS_XML_PATH, oldSettings);
                }

                document = XmlSerializationHelper.LoadDocument(File.ReadAllText(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "MapaMini.mplx")));
                List<Obvetor.MapaSTv3.Core.Configuration.Global.ILayerTemplateConfig> templates = new List<ILayerTemplateConfig>();
                XmlSerializationHelper.Deserialize(templates, document);

                // Clear and AddRange replace the list in place. Save then persists the Mini
                // templates as the global configuration.
                CoreFramework.GlobalConfig.LayerTemplatesEntry.Configs.Clear();
                CoreFramework.GlobalConfig.LayerTemplatesEntry.Configs.AddRange(templates);
                CoreFramework.GlobalConfig.LayerTemplatesEntry.Save();

                InitializeLayerTemplatesButtons();
            }
            catch (Exception exc)
            {
                CoreFramework.Logger.Error(exc);
                GeoMessageBox.ShowError("Nie udało się załadować szablonów warstw dla trybu MapaMini.");
            }
        }

        /// <summary>
        /// Reacts to GUI mode changes once initialization is over. Entering Mini unloads the
        /// project, hides empty dock panels and swaps in the Mini templates (keeping the old ones).
        /// It then loads raster layers from the configured WMS service and passes
        /// LayerLoadCompletedInMiniModeCallback for completion. Any other mode restores a project
        /// and the saved templates, but only when no project is active.
        /// </summary>
        private void GuiManager_OnModeChanged(object sender, EventArgs e)
        {
            if (!this.Initializing)
            {
                if (this.guiManager.Mode == GuiMode.Mini)
                {
                    // The project is unloaded before the templates are swapped, so the Mini layers
                    // do not mix with the project's layers.
                    mapViewer.ProjectsManager.UnloadProject();
                    CheckMiniModeDockPanels();
                    this.LoadMiniModeLayers(true);

                    var obvetorWms = CoreFramework.WebServiceFactory.GetWebMapService(UrlsGlobalConfigEntry.ObvetorWmsConfig);
                    CoreFramework.LayersFactory.LoadWmsRasterLayers(new IWebMapService[] { obvetorWms }, this.LayerLoadCompletedInMiniModeCallback);
                }
                else
                {
                    // With a project still active, neither project selection nor template restore
                    // runs, and the backup file stays for a later switch.
                    if (mapViewer.ProjectsManager.ActiveProject == null)
                    {
                        var activeProjectId = GuiFramework.MapConfigEntry.MapConfig.General.ActiveProjectId;
                        // The project id saved in the map config wins when the manager still knows
                        // it. Otherwise the first template-kind project from GetProjects(false) is
                        // used. For example, with an unknown saved id and templates A then B, A is
                        // activated and loaded.
                        if (mapViewer.ProjectsManager.ContainsProject(activeProjectId))
                        {
                            mapViewer.ProjectsManager.ActivateProject(activeProjectId, true);
                            mapViewer.ProjectsManager.LoadProjectToMap();
                        }
                        else
                        {
                            var projects = mapViewer.ProjectsManager.GetProjects(false).Where(p => p.ProjectKind == MapProjectKind.Template);
                            if (projects.Any())
                            {
                                activeProjectId = projects.First().Id;
                                mapViewer.ProjectsManager.ActivateProject(activeProjectId, true);
                                mapViewer.ProjectsManager.LoadProjectToMap();
                            }
                            else
                            {
                                // With neither a known saved project nor any template project, the
                                // map is left with no project loaded.
                                mapViewer.ProjectsManager.UnloadProject();
                            }
                        }

                        try
                        {
                            // The templates saved on entering Mini are put back and the buttons
                            // rebuilt. The file is deleted afterwards so the restore happens only
                            // once per switch.
                            if (File.Exists(PREVIOUS_LAYERS_XML_PATH))
                            {
                                var document = XmlSerializationHelper.LoadDocument(File.ReadAllText(PREVIOUS_LAYERS_XML_PATH));
                                List<Obvetor.MapaSTv3.Core.Configuration.Global.ILayerTemplateConfig> templates = new List<ILayerTemplateConfig>();
                                XmlSerializationHelper.Deserialize(templates, document);

                                CoreFramework.GlobalConfig.LayerTemplatesEntry.Configs.Clear();
                                CoreFramework.GlobalConfig.LayerTemplatesEntry.Configs.AddRange(templates);
                                CoreFramework.GlobalConfig.LayerTemplatesEntry.Save();

                                InitializeLayerTemplatesButtons();
                                File.Delete(PREVIOUS_LAYERS_XML_PATH);
                            }
                        }
                        catch (Exception exc)
                        {
                            // Restore failures are only logged; the user gets no message, and the
                            // file stays if the failure came before File.Delete.
                            CoreFramework.Logger.Error(exc);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// In Mini mode, hides every dock panel whose Count is zero, except the GPS, info and chart
        /// panels. ToArray takes a snapshot before visibility changes. Panels hidden here are not
        /// shown again by this method when leaving Mini.
        /// </summary>
        private void CheckMiniModeDockPanels()
        {
            if (guiManager != null && guiManager.Mode == GuiMode.Mini)
            {
                foreach (var dPanel in dockManager.Panels.Cast<DockPanel>().Where(p => p.Count == 0).ToArray())
                {
                    if (dPanel != this.dockPnlGps && dPanel != this.dockPnlInfo && dPanel != this.dockPnlChart)
                        dPanel.Visibility = DockVisibility.Hidden;
                }
            }
        }
        #endregion
    }
}
