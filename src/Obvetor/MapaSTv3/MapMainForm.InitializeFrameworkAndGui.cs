/*
 * Startup wiring for the map main form. InitializeFramework copies shared services and the logged
 * user from Framework into the static CoreFramework, loads global and user configuration, and
 * builds factories from the loaded entries. It then sets layer row limits and the default paper
 * size, subscribes to XACC command classes, and connects the map communication service to this
 * form's handlers. InitializeGui relies on that state, for example CoreFramework.LoggedUser for
 * the status label. It positions overlay controls on the map viewer, sets up button groups, grids
 * and menus, and builds the layer template ribbon. Both methods log any exception and return, so a
 * failure skips every step after it.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Obvetor.ObraTix;
using Obvetor.ObraTix.GUIFramework;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Obvetor.XACCv3.Frames;
using Obvetor.Geo.Gui.Dialogs;
using Obvetor.MapaSTv3.CommunicationService;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.WMS;
using Obvetor.MapaSTv3.Core.Configuration.Manager;
using Obvetor.MapaSTv3.Data.Services;
using Obvetor.MapaSTv3.Gui.Controls.Common;
using Obvetor.MapaSTv3.Gui.Controls.Features;
using Obvetor.MapaSTv3.Gui.Framework;
using Obvetor.MapaSTv3.Gui.Forms;
using Obvetor.MapaSTv3.Core.Configuration.Global;
using Obvetor.MapaSTv3.Core.Features;
using Obvetor.MapaSTv3.Core.Features.Common;
using Obvetor.MapaSTv3.Core.Geocoding;
using Obvetor.MapaSTv3.Core.Routing;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Printing;
using Obvetor.Geo.Common.Search;
using Obvetor.Geo.Common.Threading;

namespace Obvetor.MapaSTv3
{
    public partial class MapMainForm : MainForm, IMainGeoForm, IBackgroundOperationSupporter
    {

        #region Component basic actions

        /// <summary>
        /// Order matters here: the predefined config and the persisters are set before Load, and
        /// the data and web service factories are built only after Load so they receive the loaded
        /// connection and URL entries.
        /// </summary>
        private void InitializeFramework()
        {
            try
            {
                CoreFramework.Logger = Framework.Logger;
                CoreFramework.DeviceManager = Framework.DeviceManager;
                
                // Snapshot of the framework user as a GalneniaMapUser. Later reads, such as the
                // status label and the certificate check for layer templates, go through this
                // object.
                CoreFramework.LoggedUser = new GalneniaMapUser(Framework.LoggedUser.UserId, Framework.LoggedUser.OUId, Framework.LoggedUser.UserName,
                                                       Framework.LoggedUser.OU.Name, Framework.LoggedUser.Login, Framework.LoggedUser.Password,
                                                       Framework.LoggedUser.IsServiceUser, Framework.LoggedUser.AlreadyLogined,
                                                       Framework.LoggedUser.UserSessionHash);

				// Upper limit on concurrent tile downloads, taken from application settings.
				WmsClient.MaxTileDownloadCount = Obvetor.MapaSTv3.Properties.Settings.Default.TILES_DWN_COUNT;
				
                GuiFramework.FormFactory = new GalneniaGeoFormFactory();

                Framework.FactoryProvider.GetDBAccess().Timeout = Obvetor.MapaSTv3.Properties.Settings.Default.DBACCESS_TIMEOUT;

                // The form supplies service time through this handler. Because it implements
                // IBackgroundOperationSupporter, it is also registered as the host for background
                // operations.
                CoreFramework.ServiceTimeProvider.CurrentServiceTimeGetting += ServiceTimeProvider_CurrentServiceTimeGetting;
                CoreFramework.BackgroundOpertationManager.BackgroundOperationSupporter = this;

                CoreFramework.GlobalConfig.LoadPredefinedConfig();
                CoreFramework.GlobalConfig.Persister = new GalneniaGlobalParameterPersister();
                CoreFramework.UserConfig.Persister = new GalneniaUserParameterPersister();

                // With interactiveLoading false the load always runs. With it true the user is
                // asked whether to cancel, and only the answer No loads the configuration; any
                // other result skips Load.
                if (!this.interactiveLoading || GeoMessageBox.ShowQuestion("Anulować ładowanie konfiguracji globalnej?") == DialogResult.No)
                {
                    CoreFramework.GlobalConfig.Load();
                }
                if (!this.interactiveLoading || GeoMessageBox.ShowQuestion("Anulować ładowanie konfiguracji użytkownika?") == DialogResult.No)
                {
                    CoreFramework.UserConfig.Load();
                }

                // If a Load call above was skipped, these factories are built from whatever
                // entries GlobalConfig holds without it.
                CoreFramework.DataServiceFactory = new DataServiceFactory(CoreFramework.GlobalConfig.DbConnectionsEntry);
                CoreFramework.WebServiceFactory = new WebServiceFactory(CoreFramework.GlobalConfig.WmsUrlsEntry);

                // A positive setting always wins. Zero or a negative value falls back to a
                // per-provider constant: Oracle gets SWD_LAYER_MAX_OBJECTS_COUNT_ORA and any other
                // provider gets SWD_LAYER_MAX_OBJECTS_COUNT_FBD. For example, MAX_ROWS_COUNT = 500
                // gives 500 regardless of provider.
                if (Obvetor.MapaSTv3.Properties.Settings.Default.MAX_ROWS_COUNT > 0)
                {
                    CoreFramework.LayersFactory.SwdLayerMaxObjectsCount = Obvetor.MapaSTv3.Properties.Settings.Default.MAX_ROWS_COUNT;
                }
                else if (Framework.FactoryProvider.DBProviderKind == Obvetor.DBAccess.Implementation.ObvetorDBProviderKind.Oracle)
                {
                    CoreFramework.LayersFactory.SwdLayerMaxObjectsCount = SWD_LAYER_MAX_OBJECTS_COUNT_ORA;
                }
                else
                {
                    CoreFramework.LayersFactory.SwdLayerMaxObjectsCount = SWD_LAYER_MAX_OBJECTS_COUNT_FBD;
                }

                // Reading the default printer's page settings throws when no printer is available.
                // The inner catch keeps that from aborting the rest of initialization.
                try
                {
                    // Set before the printer is queried, so the white page color holds even when
                    // the fallback branch runs.
                    CoreFramework.UserConfig.PrintingEntry.Config.PageConfig.PageColor = Color.White;

                    PrintDocument doc = new PrintDocument();
                    System.Drawing.Printing.PaperSize paper = doc.DefaultPageSettings.PaperSize;

                    CoreFramework.UserConfig.PrintingEntry.Config.PageConfig.PaperSize = GeoPageSize.FromDisplay(paper.PaperName, paper.Width, paper.Height);
                }
                catch
                {
                    // PaperSize dimensions are in hundredths of an inch, so 827 × 1169 is A4 at
                    // 8.27 × 11.69 inches.
                    CoreFramework.UserConfig.PrintingEntry.Config.PageConfig.PaperSize = GeoPageSize.FromDisplay(@"A4", 827, 1169);
                }

                // Incoming XACC frames of these three command classes are routed to the matching
                // handlers on this form.
                Framework.XACC.AddSubscription(XCommandClass.Incidents, XACC_ProcessIncFrame);
                Framework.XACC.AddSubscription(XCommandClass.Dispatch, XACC_ProcessDispatchFrame);
                Framework.XACC.AddSubscription(XCommandClass.BSIS, XACC_ProcessBSISFrame);

                // Each delegate below maps one kind of incoming request to a Wcf_ handler on this
                // form. A request type whose delegate is not assigned here has no handler on this
                // form.
                mapService = new MapCommunicationService(false, Framework.XACC);
                mapService.ShowPointMethod = Wcf_ShowPoint;
                mapService.ShowPointListMethod = Wcf_ShowPointList;
                mapService.ShowPointListLineMethod = Wcf_ShowPointListLine;
                mapService.GetAvailableLayersMethod = Wcf_GetAvailableLayers;
                mapService.ClearLayerMethod = Wcf_ClearLayer;
                mapService.ShowSwdFeaturesMethod = Wcf_ShowSwdFeatures;
                mapService.ShowIncidentWithCoordinatesMethod = Wcf_ShowIncWithCoords;
                mapService.ShowRouteMethod = Wcf_ShowRoute;
                mapService.ShowServiceAreaMethod = Wcf_ShowServiceArea;
                mapService.GeocodeMethod = Wcf_Geocode;
                mapService.GeocodeSpaMethod = Wcf_GeocodeSpa;
                mapService.FindMilestoneMethod = Wcf_FindMilestone;
                mapService.ShowMlpShapeMethod = Wcf_ShowMlpShape;
                mapService.ShowWktShapeMethod = Wcf_ShowWktShape;
                mapService.ShowWkbShapeMethod = Wcf_ShowWkbShape;
                mapService.ShowGeoJsonShapeMethod = Wcf_ShowGeoJsonShape;
            }
            catch (Exception exc)
            {
                // Logged only; the form continues with whatever was set before the failure.
                CoreFramework.Logger.Error(exc);
            }
        }

        private void InitializeGui()
        {
            try
            {
                // Reparenting makes the marquee and the WMS layer panel float over the map. Their
                // locations, (10, 10) and (0, 40), are relative to the viewer.
                barMarquee.Parent = mapViewer;
                barMarquee.Location = new Point(10, 2 * 5);
                pnlObvetorWmsLayers.Parent = mapViewer;
                pnlObvetorWmsLayers.Location = new Point(0, 4 * 10);
                interactionButtons = new List<BarButtonItem>
                {
                    btnSelection,
                    btnSelectionFeatureArea,
                    btnInfoFeaturesWms,
                    btnInfoDistance,
                    btnCoordsCopy,
                    btnRouteStartPoint,
                    btnRouteStopPoint,
                    btnRouteMiddlePoint,
                    btnRouteMiddlePointsClear,
                    btnRouteRoadblockPoint,
                    btnRouteRoadblocksClear,
                    btnEditAdd,
                    btnEditRemove,
                    btnEditFeatureShape
                };

                // Sharing GroupIndex 1 makes these tools mutually exclusive, so at most one is
                // down. AllowAllUp lets the user release the active tool so that none is down.
                foreach (BarButtonItem btn in this.interactionButtons)
                {
                    btn.GroupIndex = 1;
                    btn.AllowAllUp = true;
                }

                // The layer tree and the viewer share one overlays manager, so changes in the tree
                // act on the viewer's overlays.
                this.ctrlLayersManager.LayersTree.OverlaysManager = this.mapViewer.OverlaysManager;

                this.ctrlGpsFeatures.Grid.Name = "gridGpsFeatures";
                // Both the GPS and SIS grids start from the GalneniaSisFeature column set. The SIS
                // grid additionally gets the distance-to-incident column.
                this.ctrlGpsFeatures.InitialColumns.AddRange(GalneniaSisFeature.Instance.GetGridColumns());

                // The auxiliary menu's links are placed at the start of the GPS grid's popup menu.
                this.ctrlGpsFeatures.AppendPopupMenuItems(this.menuGpsFeaturesAuxItems.ItemLinks.Cast<BarItemLink>().ToList(), BarItemLinkLocation.Begin);
                this.ctrlGpsFeatures.Grid.PopupMenuShowing += CtrlGpsFeatures_Grid_PopupMenuShowing;

                this.ctrlSisFeatures.Grid.Name = "gridSisFeatures";
                this.ctrlSisFeatures.InitialColumns.AddRange(GalneniaSisFeature.Instance.GetGridColumns());
                this.ctrlSisFeatures.InitialColumns.Add(FeaturesGridColumnsRepository.SisToIncDistance);

                // Called before InitializeGuiManager. The null-conditional uses of guiManager in
                // InitializeLayerTemplatesButtons let it run while the manager is not yet set.
                this.InitializeLayerTemplatesButtons();

                this.InitializeGuiManager();

                DevExpress.Skins.SkinManager.Default.RegisterAssembly(typeof(DevExpress.UserSkins.BonusSkins).Assembly);
                DevExpress.Skins.SkinManager.Default.RegisterAssembly(typeof(DevExpress.UserSkins.OfficeSkins).Assembly);

                this.labLoggedUser.Caption = string.Format("Użytkownik systemu: {0}, Jednostka: {1}", CoreFramework.LoggedUser.UserName, CoreFramework.LoggedUser.OuName);
                this.repoSearchCondition.DataSource = EnumWrapper<SearchCondition>.GetListByEnum();
                this.edtSearchCondition.EditValue = 2L;

                this.menuGpsFeatureRefreshInterval.DataSource = EnumWrapper<ReloadInterval>.GetListByEnum();

                this.btnObvetorWmsLayerAdd.Tag = UrlsGlobalConfigEntry.ObvetorWmsConfig;
                this.btnObvetorWmsLayerAdd.ItemClick += BtnWmsLayerAdd_ItemClick;

                this.repoChainageKind.DataSource = EnumWrapper<ChainageKind>.GetListByEnum();
                this.edtChainageKind.EditValue = 0L;

                // Creates one check button per RouteKind in group 7. With AllowAllUp false, one
                // button stays down. The initially pressed button matches the routing manager's
                // current kind, and Tag carries the enum value for BtnRouteKind_ItemClick.
                foreach (EnumWrapper<RouteKind> kind in EnumWrapper<RouteKind>.GetListByEnum())
                {
                    BarButtonItem btn = new BarButtonItem();
                    btn.ButtonStyle = BarButtonStyle.Check;
                    btn.GroupIndex = 7;
                    btn.AllowAllUp = false;
                    btn.Caption = kind.Name;
                    btn.Description = kind.Description;
                    btn.AllowRightClickInMenu = false;
                    btn.Down = this.mapViewer.RoutingManager.RouteKind == kind.Enumeration;
                    btn.Tag = kind.Enumeration;
                    btn.ItemClick += BtnRouteKind_ItemClick;

                    this.menuRouteKind.ItemLinks.Add(btn);
                }
            }
            catch (Exception exc)
            {
                CoreFramework.Logger.Error(exc);
            }
        }

        /// <summary>
        /// Rebuilds the predefined-layers page from scratch, so it can be called repeatedly.
        /// BeginInit/EndInit batch the ribbon changes into one layout update.
        /// </summary>
        private void InitializeLayerTemplatesButtons()
        {
            this.rbnMain.BeginInit();

            if (this.rbnPgPredefinedLayers.Groups.Count > 0)
            {
                foreach (RibbonPageGroup group in this.rbnPgPredefinedLayers.Groups)
                {
                    // Links are copied to an array first, so the loop does not enumerate the
                    // collection while items are removed. The items are removed from
                    // rbnMain.Items, not only unlinked, so repeated rebuilds do not leave stale
                    // items on the ribbon.
                    BarItemLink[] links = group.ItemLinks.Cast<BarItemLink>().ToArray();
                    foreach (BarItemLink link in links)
                    {
                        this.rbnMain.Items.Remove(link.Item);
                    }
                }

                this.rbnPgPredefinedLayers.Groups.Clear();
            }

            // Templates are built only for users holding the IncidentMap certificate or when the
            // GUI is in Mini mode. Otherwise the page is left with no groups.
            if (CoreFramework.LoggedUser.HasCertificate(MapModule.IncidentMap) || (guiManager?.Mode == GuiMode.Mini))
            {
                // Templates are grouped by category in order of first appearance, giving one
                // ribbon group per distinct CategoryName.
                var groups = CoreFramework.GlobalConfig.LayerTemplatesEntry.Configs
                    .GroupBy(predefinedLayer => predefinedLayer.CategoryName)
                    .Select(g => new { CategoryName = g.Key, TemplatesConfigs = g.Cast<ILayerTemplateConfig>() });

                foreach (var grp in groups)
                {
                    RibbonPageGroup group = new RibbonPageGroup();
                    // A null or empty category is shown under "Podstawowe", and the group name is
                    // derived from that text.
                    group.Text = string.IsNullOrEmpty(grp.CategoryName) ? "Podstawowe" : grp.CategoryName;
                    group.Name = "rbnGrp" + group.Text;
                    group.AllowTextClipping = false;
                    group.ShowCaptionButton = false;

                    this.rbnPgPredefinedLayers.Groups.Add(group);

                    foreach (var pl in grp.TemplatesConfigs)
                    {
                        BarButtonItem btnPredefLay = new BarButtonItem();
                        btnPredefLay.Caption = pl.Name;
                        // The GUID suffix keeps item names unique even when two templates share a
                        // name or the page is rebuilt.
                        btnPredefLay.Name = $"btn{pl.Name}_{Guid.NewGuid().ToString()}";
                        btnPredefLay.Glyph = pl.Icon;
                        btnPredefLay.RibbonStyle = RibbonItemStyles.SmallWithText;
                        // The template config travels in Tag so BtnLayerTemplateApply_ItemClick
                        // can apply it.
                        btnPredefLay.Tag = pl;
                        btnPredefLay.ButtonStyle = BarButtonStyle.Check;

                        btnPredefLay.ItemClick += BtnLayerTemplateApply_ItemClick;

                        SuperToolTip superTip = new SuperToolTip();
                        superTip.Items.Add(new ToolTipTitleItem() { Text = pl.Name });
                        superTip.Items.Add(new ToolTipItem() { Text = pl.Description, LeftIndent = 6 });
                        btnPredefLay.SuperTip = superTip;

                        group.ItemLinks.Add(btnPredefLay);
                    }
                }
            }
            this.rbnMain.EndInit();

            // Outside form initialization, the GUI manager re-syncs the checked state of the
            // freshly created template buttons.
            if (!this.Initializing)
            {
                this.guiManager?.CheckLayerTemplateItems();
            }
        }
        #endregion
    }
}
