namespace Obvetor.MapaSTv3
{
    partial class MapMainForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the window's controls: the ribbon (its pages, groups and bar items), the application and
        /// context menus, the status bar, the dock panels with the layers, features, info, GPS, SiS and chart
        /// controls, and the map viewer; wires the handlers to their controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.rbnMain = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.rbnPgMap = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rbnGrpLayers = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.menuApplication = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
            this.rbnStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.dockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.panelContainerBottom = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPnlGps = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer4 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dockPnlLayers = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.panelContainer1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPnlInfo = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dockPnlFeatures = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer2 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.rbnPgPredefinedLayers = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rbnPgSearch = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rbnPgPrinting = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rbnPgRouting = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rbnPgAnalysis = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rbnPgEdit = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rbnPgAdmin = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rbnGrpZoom = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbnGrpExtent = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbnGrpSelection = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbnGrpInfo = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbnGrpMap = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbnGrpSearch = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbnGrpGeocoding = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbnGrpPageSetup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbnGrpPrinting = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbnGrpExport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbnGrpRoutePoints = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbnGrpRoute = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbnGrpServiceArea = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbnGrpGpsTracking = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbnGrpAnalysisBasic = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbnGrpAnalysisValues = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbnGrpEditLayer = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbnGrpEditFeatures = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbnGrpEditConvert = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbnGrpAdminAppearance = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbnGrpAdminWms = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbnGrpAdminSqlServer = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.btnToolSettings = new DevExpress.XtraBars.BarButtonItem();
            this.toolTipMapViewer = new DevExpress.Utils.ToolTipController(this.components);
            this.menuToolWindows = new DevExpress.XtraBars.BarSubItem();
            this.menuToolHelp = new DevExpress.XtraBars.BarSubItem();
            this.btnToolAbout = new DevExpress.XtraBars.BarButtonItem();
            this.btnProjectCreate = new DevExpress.XtraBars.BarButtonItem();
            this.menuProjects = new DevExpress.XtraBars.BarSubItem();
            this.btnProjectsSaveDb = new DevExpress.XtraBars.BarButtonItem();
            this.btnProjectSaveAs = new DevExpress.XtraBars.BarButtonItem();
            this.btnProjectsManager = new DevExpress.XtraBars.BarButtonItem();
            this.menuProjectsTemplates = new DevExpress.XtraBars.BarSubItem();
            this.btnLogout = new DevExpress.XtraBars.BarButtonItem();
            this.btnExit = new DevExpress.XtraBars.BarButtonItem();
            this.menuOverlayAdd = new DevExpress.XtraBars.BarSubItem();
            this.btnOverlayAdd = new DevExpress.XtraBars.BarButtonItem();
            this.btnSwdOverlayAdd = new DevExpress.XtraBars.BarButtonItem();
            this.btnFileOverlayAdd = new DevExpress.XtraBars.BarButtonItem();
            this.menuLayerAdd = new DevExpress.XtraBars.BarSubItem();
            this.btnFileLayerAdd = new DevExpress.XtraBars.BarButtonItem();
            this.menuWmsLayerAdd = new DevExpress.XtraBars.BarSubItem();
            this.btnNewWmsLayerAdd = new DevExpress.XtraBars.BarButtonItem();
            this.menuDbLayerAdd = new DevExpress.XtraBars.BarSubItem();
            this.menuSwdLayerAdd = new DevExpress.XtraBars.BarSubItem();
            this.btnOuLayerAdd = new DevExpress.XtraBars.BarButtonItem();
            this.btnKogLayerAdd = new DevExpress.XtraBars.BarButtonItem();
            this.btnSisLayerAdd = new DevExpress.XtraBars.BarButtonItem();
            this.btnOtherSisLayerAdd = new DevExpress.XtraBars.BarButtonItem();
            this.btnBsisGpsSwdLayerAdd = new DevExpress.XtraBars.BarButtonItem();
            this.btnRepLayerAdd = new DevExpress.XtraBars.BarButtonItem();
            this.btnIncLayerAdd = new DevExpress.XtraBars.BarButtonItem();
            this.btnZoomFit = new DevExpress.XtraBars.BarButtonItem();
            this.btnZoomIn = new DevExpress.XtraBars.BarButtonItem();
            this.btnZoomOut = new DevExpress.XtraBars.BarButtonItem();
            this.menuExtent = new DevExpress.XtraBars.BarSubItem();
            this.btnExtentAdd = new DevExpress.XtraBars.BarButtonItem();
            this.btnExtentManager = new DevExpress.XtraBars.BarButtonItem();
            this.btnExtentCurrent = new DevExpress.XtraBars.BarButtonItem();
            this.btnSpatialModeInvert = new DevExpress.XtraBars.BarButtonItem();
            this.btnSelectionFeatureArea = new DevExpress.XtraBars.BarButtonItem();
            this.btnSelectionClear = new DevExpress.XtraBars.BarButtonItem();
            this.btnInfoFeatures = new DevExpress.XtraBars.BarButtonItem();
            this.btnInfoFeaturesWms = new DevExpress.XtraBars.BarButtonItem();
            this.btnInfoSumLbl = new DevExpress.XtraBars.BarButtonItem();
            this.btnInfoDistance = new DevExpress.XtraBars.BarButtonItem();
            this.btnCoordsCopy = new DevExpress.XtraBars.BarButtonItem();
            this.btnMapReload = new DevExpress.XtraBars.BarButtonItem();
            this.menuMapClear = new DevExpress.XtraBars.BarSubItem();
            this.btnMapClear = new DevExpress.XtraBars.BarButtonItem();
            this.btnHighlightClear = new DevExpress.XtraBars.BarButtonItem();
            this.menuMapShowHide = new DevExpress.XtraBars.BarSubItem();
            this.chckMapShowDimensions = new DevExpress.XtraBars.BarCheckItem();
            this.chckMapShowScaleBar = new DevExpress.XtraBars.BarCheckItem();
            this.chckMapShowOutdatedSIS = new DevExpress.XtraBars.BarCheckItem();
            this.chckMapShowTooltips = new DevExpress.XtraBars.BarCheckItem();
            this.chckMapShowUserTips = new DevExpress.XtraBars.BarCheckItem();
            this.btnSearch = new DevExpress.XtraBars.BarButtonItem();
            this.edtSearchValue = new Obvetor.Geo.Gui.Controls.Editors.BarEditItemEx();
            this.repoSearchValue = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.btnGeocoding = new DevExpress.XtraBars.BarButtonItem();
            this.repoGeocodingStreet = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repoGeocodingNumber = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.btnPrint = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrintPreview = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrintQuick = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrintSettings = new DevExpress.XtraBars.BarButtonItem();
            this.btnPageSetupMargins = new Obvetor.Geo.Gui.Controls.Editors.BarPageMarginsButton();
            this.btnPageSetupOrientation = new Obvetor.Geo.Gui.Controls.Editors.BarPageOrientationButton();
            this.btnPageSetupColor = new Obvetor.Geo.Gui.Controls.Editors.BarPageColorButton();
            this.btnExportToPdf = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportToJpg = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportToPng = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportToTiff = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportToBmp = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportToGif = new DevExpress.XtraBars.BarButtonItem();
            this.btnRouteFind = new DevExpress.XtraBars.BarButtonItem();
            this.btnRouteClear = new DevExpress.XtraBars.BarButtonItem();
            this.btnRouteStartPoint = new DevExpress.XtraBars.BarButtonItem();
            this.btnRouteStopPoint = new DevExpress.XtraBars.BarButtonItem();
            this.btnRouteMiddlePoint = new DevExpress.XtraBars.BarButtonItem();
            this.btnRouteMiddlePointsClear = new DevExpress.XtraBars.BarButtonItem();
            this.btnRouteRoadblockPoint = new DevExpress.XtraBars.BarButtonItem();
            this.btnRouteRoadblocksClear = new DevExpress.XtraBars.BarButtonItem();
            this.btnServiceAreaFind = new DevExpress.XtraBars.BarButtonItem();
            this.btnServiceAreaClear = new DevExpress.XtraBars.BarButtonItem();
            this.edtServiceAreaTime = new Obvetor.Geo.Gui.Controls.Editors.BarEditItemEx();
            this.repoServiceAreaTime = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.btnGpsRoutes = new DevExpress.XtraBars.BarButtonItem();
            this.btnAnalysisDimensions = new DevExpress.XtraBars.BarButtonItem();
            this.btnAnalysisRelative = new DevExpress.XtraBars.BarButtonItem();
            this.btnAnalysisStatistical = new DevExpress.XtraBars.BarButtonItem();
            this.btnAnalysisFeatures = new DevExpress.XtraBars.BarButtonItem();
            this.btnEditLayerCreate = new DevExpress.XtraBars.BarButtonItem();
            this.btnEditLayerExport = new DevExpress.XtraBars.BarButtonItem();
            this.btnEditFeatures = new DevExpress.XtraBars.BarButtonItem();
            this.btnEditFeatureShape = new DevExpress.XtraBars.BarButtonItem();
            this.btnEditCancel = new DevExpress.XtraBars.BarButtonItem();
            this.btnEditAccept = new DevExpress.XtraBars.BarButtonItem();
            this.btnEditLayerConvertToEditable = new DevExpress.XtraBars.BarButtonItem();
            this.btnEditLayerConvertToStatic = new DevExpress.XtraBars.BarButtonItem();
            this.btnEditLayerMerge = new DevExpress.XtraBars.BarButtonItem();
            this.btnWmsUrlManager = new DevExpress.XtraBars.BarButtonItem();
            this.btnDbConnectionManager = new DevExpress.XtraBars.BarButtonItem();
            this.btnDbLayerManager = new DevExpress.XtraBars.BarButtonItem();
            this.btnStylesManager = new DevExpress.XtraBars.BarButtonItem();
            this.labLocationCaption = new DevExpress.XtraBars.BarStaticItem();
            this.labLocationX = new DevExpress.XtraBars.BarStaticItem();
            this.labLocationY = new DevExpress.XtraBars.BarStaticItem();
            this.labZoomLevelCaption = new DevExpress.XtraBars.BarStaticItem();
            this.menuZoomLevel = new DevExpress.XtraBars.BarSubItem();
            this.repoReloadMarquee = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
            this.labLoggedUser = new DevExpress.XtraBars.BarStaticItem();
            this.btnHelp1 = new DevExpress.XtraBars.BarButtonItem();
            this.btnLayerTemplatesManager = new DevExpress.XtraBars.BarButtonItem();
            this.mapViewer = new Obvetor.MapaSTv3.Gui.Controls.Map.WinformsMapEx();
            this.ctrlLayersManager = new Obvetor.MapaSTv3.Gui.Controls.Layers.LayersManagerControl();
            this.ctrlFeaturesManager = new Obvetor.MapaSTv3.Gui.Controls.Features.FeaturesManagerControl();
            this.ctrlInfo = new Obvetor.MapaSTv3.Gui.Controls.Info.InfoControl();
            this.menuMapViewer = new Obvetor.Geo.Gui.Controls.Editors.PopupMenuEx(this.components);
            this.imgsTree = new DevExpress.Utils.ImageCollection(this.components);
            this.dockPnlSis = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer5 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.ctrlSisFeatures = new Obvetor.MapaSTv3.Gui.Controls.Features.FeaturesGridControl();
            this.ctrlGpsFeatures = new Obvetor.MapaSTv3.Gui.Controls.Features.FeaturesGridControl();
            this.edtSearchCondition = new Obvetor.Geo.Gui.Controls.Editors.BarEditItemEx();
            this.repoSearchCondition = new Obvetor.Geo.Gui.Controls.Editors.RepositoryItemSimpleLookUpEdit();
            this.menuGpsFeaturesAuxItems = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnSelection = new Obvetor.MapaSTv3.Gui.Controls.Drawing.ShapeKindBarDropDownButton();
            this.btnSpatialMode = new Obvetor.MapaSTv3.SpatialModeBarDropDownButton();
            this.rbnGrpCoords = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.btnEditAdd = new Obvetor.MapaSTv3.Gui.Controls.Drawing.ShapeKindBarDropDownButton();
            this.btnEditRemove = new Obvetor.MapaSTv3.Gui.Controls.Drawing.ShapeKindBarDropDownButton();
            this.btnCoordsShow = new DevExpress.XtraBars.BarButtonItem();
            this.btnTelephoneCoordsShow = new DevExpress.XtraBars.BarButtonItem();
            this.btnSearchAdvanced = new DevExpress.XtraBars.BarButtonItem();
            this.btnGeocodingAdvanced = new DevExpress.XtraBars.BarButtonItem();
            this.btnIncNearestSis = new Obvetor.Geo.Gui.Controls.Editors.BoundBarDropDownButton();
            this.btnIncSis = new Obvetor.Geo.Gui.Controls.Editors.BoundBarDropDownButton();
            this.btnOuSis = new Obvetor.Geo.Gui.Controls.Editors.BoundBarDropDownButton();
            this.btnCenterMap = new DevExpress.XtraBars.BarButtonItem();
            this.btnShowAddress = new DevExpress.XtraBars.BarButtonItem();
            this.btnShowInGoogleMaps = new DevExpress.XtraBars.BarButtonItem();
            this.menuRoute = new DevExpress.XtraBars.BarSubItem();
            this.btnGpsFeatureRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.btnGpsFeatureNavigateTo = new DevExpress.XtraBars.BarButtonItem();
            this.btnGpsFeatureFollow = new DevExpress.XtraBars.BarCheckItem();
            this.menuGpsFeatureRefreshInterval = new Obvetor.MapaSTv3.BoundBarSubItem();
            this.btnObvetorWmsLayerAdd = new DevExpress.XtraBars.BarButtonItem();
            this.barMarquee = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.chckMapShowLegend = new DevExpress.XtraBars.BarCheckItem();
            this.btnToolWindowsReset = new DevExpress.XtraBars.BarButtonItem();
            this.repoGeocodingLocality = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repoGeocodingMunicipality = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.btnChainage = new DevExpress.XtraBars.BarButtonItem();
            this.rbnGrpChainage = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.edtChainageRoad = new Obvetor.Geo.Gui.Controls.Editors.BarEditItemEx();
            this.repoChainageRoad = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.edtChainageDistance = new Obvetor.Geo.Gui.Controls.Editors.BarEditItemEx();
            this.repoChainageDistance = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.edtChainageKind = new Obvetor.Geo.Gui.Controls.Editors.BarEditItemEx();
            this.repoChainageKind = new Obvetor.Geo.Gui.Controls.Editors.RepositoryItemSimpleLookUpEdit();
            this.rbnGrpForest = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.edtForestDistrict = new Obvetor.Geo.Gui.Controls.Editors.BarEditItemEx();
            this.repoForestDistrict = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.edtForestAddress = new Obvetor.Geo.Gui.Controls.Editors.BarEditItemEx();
            this.repoForestAddress = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repoForestUseOuDistrict = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.btnForest = new DevExpress.XtraBars.BarButtonItem();
            this.edtForestUseOuDistrict = new DevExpress.XtraBars.BarCheckItem();
            this.pnlObvetorWmsLayers = new Obvetor.MapaSTv3.SlidingPanel();
            this.edtGeocodingAddress = new Obvetor.Geo.Gui.Controls.Editors.BarEditItemEx();
            this.repoGeocodingAddress = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.menuRouteKind = new DevExpress.XtraBars.BarSubItem();
            this.edtPspIsochrone = new DevExpress.XtraBars.BarCheckItem();
            this.btnServiceAreaSave = new DevExpress.XtraBars.BarButtonItem();
            this.dockPnlChart = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer3 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.chartControlAltitude = new DevExpress.XtraCharts.ChartControl();
            this.SuspendLayout();
            this.rbnMain.BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.rbnMain.Name = "rbnMain";
            this.rbnPgMap.Name = "rbnPgMap";
            this.rbnPgMap.Text = "Mapa";
            this.rbnGrpLayers.Name = "rbnGrpLayers";
            this.rbnGrpLayers.Text = "Warstwy";
            this.rbnStatusBar.Name = "rbnStatusBar";
            this.panelContainerBottom.Name = "panelContainerBottom";
            this.panelContainerBottom.ID = "panelContainerBottom";
            this.panelContainerBottom.Text = "";
            this.dockPnlGps.Name = "dockPnlGps";
            this.dockPnlGps.ID = "dockPnlGps";
            this.dockPnlGps.Text = "GPS";
            this.controlContainer4.Name = "controlContainer4";
            this.dockPnlLayers.Name = "dockPnlLayers";
            this.dockPnlLayers.ID = "dockPnlLayers";
            this.dockPnlLayers.Text = "Menedżer warstw";
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.panelContainer1.Name = "panelContainer1";
            this.panelContainer1.ID = "panelContainer1";
            this.panelContainer1.Text = "";
            this.dockPnlInfo.Name = "dockPnlInfo";
            this.dockPnlInfo.ID = "dockPnlInfo";
            this.dockPnlInfo.Text = "Informacje";
            this.controlContainer1.Name = "controlContainer1";
            this.dockPnlFeatures.Name = "dockPnlFeatures";
            this.dockPnlFeatures.ID = "dockPnlFeatures";
            this.dockPnlFeatures.Text = "Menedżer obiektów";
            this.controlContainer2.Name = "controlContainer2";
            this.rbnPgPredefinedLayers.Name = "rbnPgPredefinedLayers";
            this.rbnPgPredefinedLayers.Text = "Warstwy predefiniowane";
            this.rbnPgSearch.Name = "rbnPgSearch";
            this.rbnPgSearch.Text = "Wyszukiwanie";
            this.rbnPgPrinting.Name = "rbnPgPrinting";
            this.rbnPgPrinting.Text = "Drukowanie";
            this.rbnPgRouting.Name = "rbnPgRouting";
            this.rbnPgRouting.Text = "Trasy";
            this.rbnPgAnalysis.Name = "rbnPgAnalysis";
            this.rbnPgAnalysis.Text = "Analizy";
            this.rbnPgEdit.Name = "rbnPgEdit";
            this.rbnPgEdit.Text = "Edycja";
            this.rbnPgAdmin.Name = "rbnPgAdmin";
            this.rbnPgAdmin.Text = "Administracja";
            this.rbnGrpZoom.Name = "rbnGrpZoom";
            this.rbnGrpZoom.Text = "Powiększenie";
            this.rbnGrpExtent.Name = "rbnGrpExtent";
            this.rbnGrpExtent.Text = "Zasięg";
            this.rbnGrpSelection.Name = "rbnGrpSelection";
            this.rbnGrpSelection.Text = "Zaznaczanie";
            this.rbnGrpInfo.Name = "rbnGrpInfo";
            this.rbnGrpInfo.Text = "Informacje";
            this.rbnGrpMap.Name = "rbnGrpMap";
            this.rbnGrpMap.Text = "Mapa";
            this.rbnGrpSearch.Name = "rbnGrpSearch";
            this.rbnGrpSearch.Text = "Wyszukiwanie";
            this.rbnGrpGeocoding.Name = "rbnGrpGeocoding";
            this.rbnGrpGeocoding.Text = "Geokodowanie";
            this.rbnGrpPageSetup.Name = "rbnGrpPageSetup";
            this.rbnGrpPageSetup.Text = "Ustawienia strony";
            this.rbnGrpPrinting.Name = "rbnGrpPrinting";
            this.rbnGrpPrinting.Text = "Drukowanie";
            this.rbnGrpExport.Name = "rbnGrpExport";
            this.rbnGrpExport.Text = "Eksport";
            this.rbnGrpRoutePoints.Name = "rbnGrpRoutePoints";
            this.rbnGrpRoutePoints.Text = "Punkty trasy";
            this.rbnGrpRoute.Name = "rbnGrpRoute";
            this.rbnGrpRoute.Text = "Trasa";
            this.rbnGrpServiceArea.Name = "rbnGrpServiceArea";
            this.rbnGrpServiceArea.Text = "Izochrony";
            this.rbnGrpGpsTracking.Name = "rbnGrpGpsTracking";
            this.rbnGrpGpsTracking.Text = "GPS";
            this.rbnGrpAnalysisBasic.Name = "rbnGrpAnalysisBasic";
            this.rbnGrpAnalysisBasic.Text = "Analizy";
            this.rbnGrpAnalysisValues.Name = "rbnGrpAnalysisValues";
            this.rbnGrpAnalysisValues.Text = "Wartości";
            this.rbnGrpEditLayer.Name = "rbnGrpEditLayer";
            this.rbnGrpEditLayer.Text = "Warstwa";
            this.rbnGrpEditFeatures.Name = "rbnGrpEditFeatures";
            this.rbnGrpEditFeatures.Text = "Obiekty";
            this.rbnGrpEditConvert.Name = "rbnGrpEditConvert";
            this.rbnGrpEditConvert.Text = "Konwersja";
            this.rbnGrpAdminAppearance.Name = "rbnGrpAdminAppearance";
            this.rbnGrpAdminAppearance.Text = "Wygląd";
            this.rbnGrpAdminWms.Name = "rbnGrpAdminWms";
            this.rbnGrpAdminWms.Text = "WMS";
            this.rbnGrpAdminSqlServer.Name = "rbnGrpAdminSqlServer";
            this.rbnGrpAdminSqlServer.Text = "Bazy danych";
            this.btnToolSettings.Name = "btnToolSettings";
            this.btnToolSettings.Caption = "Ustawienia";
            this.menuToolWindows.Name = "menuToolWindows";
            this.menuToolWindows.Caption = "Okna";
            this.menuToolHelp.Name = "menuToolHelp";
            this.menuToolHelp.Caption = "Pomoc";
            this.btnToolAbout.Name = "btnToolAbout";
            this.btnToolAbout.Caption = "O programie";
            this.btnProjectCreate.Name = "btnProjectCreate";
            this.btnProjectCreate.Caption = "Nowy projekt";
            this.menuProjects.Name = "menuProjects";
            this.menuProjects.Caption = "Projekty";
            this.btnProjectsSaveDb.Name = "btnProjectsSaveDb";
            this.btnProjectsSaveDb.Caption = "Zapisz projekt";
            this.btnProjectSaveAs.Name = "btnProjectSaveAs";
            this.btnProjectSaveAs.Caption = "Zapisz jako";
            this.btnProjectsManager.Name = "btnProjectsManager";
            this.btnProjectsManager.Caption = "Menedżer projektów";
            this.menuProjectsTemplates.Name = "menuProjectsTemplates";
            this.menuProjectsTemplates.Caption = "Szablony";
            this.btnLogout.Name = "btnLogout";
            this.btnLogout.Caption = "Wyloguj";
            this.btnExit.Name = "btnExit";
            this.btnExit.Caption = "Zakończ";
            this.menuOverlayAdd.Name = "menuOverlayAdd";
            this.menuOverlayAdd.Caption = "Dodaj nakładkę";
            this.btnOverlayAdd.Name = "btnOverlayAdd";
            this.btnOverlayAdd.Caption = "Nowa nakładka";
            this.btnSwdOverlayAdd.Name = "btnSwdOverlayAdd";
            this.btnSwdOverlayAdd.Caption = "Nakładka SWD";
            this.btnFileOverlayAdd.Name = "btnFileOverlayAdd";
            this.btnFileOverlayAdd.Caption = "Nakładka z pliku";
            this.menuLayerAdd.Name = "menuLayerAdd";
            this.menuLayerAdd.Caption = "Dodaj warstwę";
            this.btnFileLayerAdd.Name = "btnFileLayerAdd";
            this.btnFileLayerAdd.Caption = "Warstwa z pliku";
            this.menuWmsLayerAdd.Name = "menuWmsLayerAdd";
            this.menuWmsLayerAdd.Caption = "Warstwa WMS";
            this.btnNewWmsLayerAdd.Name = "btnNewWmsLayerAdd";
            this.btnNewWmsLayerAdd.Caption = "Nowa warstwa WMS";
            this.menuDbLayerAdd.Name = "menuDbLayerAdd";
            this.menuDbLayerAdd.Caption = "Warstwa SQL";
            this.menuSwdLayerAdd.Name = "menuSwdLayerAdd";
            this.menuSwdLayerAdd.Caption = "Warstwa SWD";
            this.btnOuLayerAdd.Name = "btnOuLayerAdd";
            this.btnOuLayerAdd.Caption = "Jednostki";
            this.btnKogLayerAdd.Name = "btnKogLayerAdd";
            this.btnKogLayerAdd.Caption = "KOG";
            this.btnSisLayerAdd.Name = "btnSisLayerAdd";
            this.btnSisLayerAdd.Caption = "SiS";
            this.btnOtherSisLayerAdd.Name = "btnOtherSisLayerAdd";
            this.btnOtherSisLayerAdd.Caption = "Inne SiS";
            this.btnBsisGpsSwdLayerAdd.Name = "btnBsisGpsSwdLayerAdd";
            this.btnBsisGpsSwdLayerAdd.Caption = "GPS BSIS";
            this.btnRepLayerAdd.Name = "btnRepLayerAdd";
            this.btnRepLayerAdd.Caption = "Meldunki";
            this.btnIncLayerAdd.Name = "btnIncLayerAdd";
            this.btnIncLayerAdd.Caption = "Zdarzenia";
            this.btnZoomFit.Name = "btnZoomFit";
            this.btnZoomFit.Caption = "Cała mapa";
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Caption = "Powiększ";
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Caption = "Pomniejsz";
            this.menuExtent.Name = "menuExtent";
            this.menuExtent.Caption = "Zasięg";
            this.btnExtentAdd.Name = "btnExtentAdd";
            this.btnExtentAdd.Caption = "Dodaj zasięg";
            this.btnExtentManager.Name = "btnExtentManager";
            this.btnExtentManager.Caption = "Menedżer zasięgów";
            this.btnExtentCurrent.Name = "btnExtentCurrent";
            this.btnExtentCurrent.Caption = "Zasięg bieżący";
            this.btnSpatialModeInvert.Name = "btnSpatialModeInvert";
            this.btnSpatialModeInvert.Caption = "Odwróć";
            this.btnSelectionFeatureArea.Name = "btnSelectionFeatureArea";
            this.btnSelectionFeatureArea.Caption = "Zaznacz obszarem obiektu";
            this.btnSelectionClear.Name = "btnSelectionClear";
            this.btnSelectionClear.Caption = "Wyczyść zaznaczenie";
            this.btnInfoFeatures.Name = "btnInfoFeatures";
            this.btnInfoFeatures.Caption = "Informacje o obiektach";
            this.btnInfoFeaturesWms.Name = "btnInfoFeaturesWms";
            this.btnInfoFeaturesWms.Caption = "Informacje WMS";
            this.btnInfoSumLbl.Name = "btnInfoSumLbl";
            this.btnInfoSumLbl.Caption = "Podsumowanie LBL";
            this.btnInfoDistance.Name = "btnInfoDistance";
            this.btnInfoDistance.Caption = "Pomiar odległości";
            this.btnCoordsCopy.Name = "btnCoordsCopy";
            this.btnCoordsCopy.Caption = "Kopiuj współrzędne";
            this.btnMapReload.Name = "btnMapReload";
            this.btnMapReload.Caption = "Odśwież";
            this.menuMapClear.Name = "menuMapClear";
            this.menuMapClear.Caption = "Wyczyść";
            this.btnMapClear.Name = "btnMapClear";
            this.btnMapClear.Caption = "Wyczyść mapę";
            this.btnHighlightClear.Name = "btnHighlightClear";
            this.btnHighlightClear.Caption = "Wyczyść podświetlenie";
            this.menuMapShowHide.Name = "menuMapShowHide";
            this.menuMapShowHide.Caption = "Pokaż/ukryj";
            this.chckMapShowDimensions.Name = "chckMapShowDimensions";
            this.chckMapShowDimensions.Caption = "Wymiary";
            this.chckMapShowScaleBar.Name = "chckMapShowScaleBar";
            this.chckMapShowScaleBar.Caption = "Podziałka";
            this.chckMapShowOutdatedSIS.Name = "chckMapShowOutdatedSIS";
            this.chckMapShowOutdatedSIS.Caption = "Nieaktualne SiS";
            this.chckMapShowTooltips.Name = "chckMapShowTooltips";
            this.chckMapShowTooltips.Caption = "Podpowiedzi";
            this.chckMapShowUserTips.Name = "chckMapShowUserTips";
            this.chckMapShowUserTips.Caption = "Wskazówki";
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Caption = "Szukaj";
            this.edtSearchValue.Name = "edtSearchValue";
            this.edtSearchValue.Caption = "Szukana wartość";
            this.btnGeocoding.Name = "btnGeocoding";
            this.btnGeocoding.Caption = "Geokoduj";
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Caption = "Drukuj";
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.Caption = "Podgląd wydruku";
            this.btnPrintQuick.Name = "btnPrintQuick";
            this.btnPrintQuick.Caption = "Szybki wydruk";
            this.btnPrintSettings.Name = "btnPrintSettings";
            this.btnPrintSettings.Caption = "Ustawienia wydruku";
            this.btnPageSetupMargins.Name = "btnPageSetupMargins";
            this.btnPageSetupMargins.Caption = "Marginesy";
            this.btnPageSetupMargins.CustomMarginsCaption = "Niestandardowe";
            this.btnPageSetupMargins.NormalMarginsCaption = "Normalne";
            this.btnPageSetupMargins.NarrowMarginsCaption = "Wąskie";
            this.btnPageSetupMargins.ModerateMarginsCaption = "Umiarkowane";
            this.btnPageSetupMargins.WideMarginsCaption = "Szerokie";
            this.btnPageSetupMargins.LeftCaption = "Lewy";
            this.btnPageSetupMargins.RightCaption = "Prawy";
            this.btnPageSetupMargins.TopCaption = "Górny";
            this.btnPageSetupMargins.BottomCaption = "Dolny";
            this.btnPageSetupOrientation.Name = "btnPageSetupOrientation";
            this.btnPageSetupOrientation.Caption = "Orientacja";
            this.btnPageSetupOrientation.VerticalOrientationCaption = "Pionowa";
            this.btnPageSetupOrientation.HorizontalOrientationCaption = "Pozioma";
            this.btnPageSetupColor.Name = "btnPageSetupColor";
            this.btnPageSetupColor.Caption = "Kolor";
            this.btnExportToPdf.Name = "btnExportToPdf";
            this.btnExportToPdf.Caption = "PDF";
            this.btnExportToJpg.Name = "btnExportToJpg";
            this.btnExportToJpg.Caption = "JPG";
            this.btnExportToPng.Name = "btnExportToPng";
            this.btnExportToPng.Caption = "PNG";
            this.btnExportToTiff.Name = "btnExportToTiff";
            this.btnExportToTiff.Caption = "TIFF";
            this.btnExportToBmp.Name = "btnExportToBmp";
            this.btnExportToBmp.Caption = "BMP";
            this.btnExportToGif.Name = "btnExportToGif";
            this.btnExportToGif.Caption = "GIF";
            this.btnRouteFind.Name = "btnRouteFind";
            this.btnRouteFind.Caption = "Wyznacz trasę";
            this.btnRouteClear.Name = "btnRouteClear";
            this.btnRouteClear.Caption = "Wyczyść trasę";
            this.btnRouteStartPoint.Name = "btnRouteStartPoint";
            this.btnRouteStartPoint.Caption = "Początek trasy";
            this.btnRouteStopPoint.Name = "btnRouteStopPoint";
            this.btnRouteStopPoint.Caption = "Koniec trasy";
            this.btnRouteMiddlePoint.Name = "btnRouteMiddlePoint";
            this.btnRouteMiddlePoint.Caption = "Punkt pośredni";
            this.btnRouteMiddlePointsClear.Name = "btnRouteMiddlePointsClear";
            this.btnRouteMiddlePointsClear.Caption = "Wyczyść punkty pośrednie";
            this.btnRouteRoadblockPoint.Name = "btnRouteRoadblockPoint";
            this.btnRouteRoadblockPoint.Caption = "Blokada";
            this.btnRouteRoadblocksClear.Name = "btnRouteRoadblocksClear";
            this.btnRouteRoadblocksClear.Caption = "Wyczyść blokady";
            this.btnServiceAreaFind.Name = "btnServiceAreaFind";
            this.btnServiceAreaFind.Caption = "Wyznacz izochronę";
            this.btnServiceAreaClear.Name = "btnServiceAreaClear";
            this.btnServiceAreaClear.Caption = "Wyczyść izochronę";
            this.edtServiceAreaTime.Name = "edtServiceAreaTime";
            this.edtServiceAreaTime.Caption = "Czas dojazdu";
            this.btnGpsRoutes.Name = "btnGpsRoutes";
            this.btnGpsRoutes.Caption = "Trasy GPS";
            this.btnAnalysisDimensions.Name = "btnAnalysisDimensions";
            this.btnAnalysisDimensions.Caption = "Wymiary";
            this.btnAnalysisRelative.Name = "btnAnalysisRelative";
            this.btnAnalysisRelative.Caption = "Analiza względna";
            this.btnAnalysisStatistical.Name = "btnAnalysisStatistical";
            this.btnAnalysisStatistical.Caption = "Analiza statystyczna";
            this.btnAnalysisFeatures.Name = "btnAnalysisFeatures";
            this.btnAnalysisFeatures.Caption = "Analiza obiektów";
            this.btnEditLayerCreate.Name = "btnEditLayerCreate";
            this.btnEditLayerCreate.Caption = "Nowa warstwa";
            this.btnEditLayerExport.Name = "btnEditLayerExport";
            this.btnEditLayerExport.Caption = "Eksportuj warstwę";
            this.btnEditFeatures.Name = "btnEditFeatures";
            this.btnEditFeatures.Caption = "Edytuj obiekty";
            this.btnEditFeatureShape.Name = "btnEditFeatureShape";
            this.btnEditFeatureShape.Caption = "Edytuj kształt";
            this.btnEditCancel.Name = "btnEditCancel";
            this.btnEditCancel.Caption = "Anuluj";
            this.btnEditAccept.Name = "btnEditAccept";
            this.btnEditAccept.Caption = "Zatwierdź";
            this.btnEditLayerConvertToEditable.Name = "btnEditLayerConvertToEditable";
            this.btnEditLayerConvertToEditable.Caption = "Na edytowalną";
            this.btnEditLayerConvertToStatic.Name = "btnEditLayerConvertToStatic";
            this.btnEditLayerConvertToStatic.Caption = "Na statyczną";
            this.btnEditLayerMerge.Name = "btnEditLayerMerge";
            this.btnEditLayerMerge.Caption = "Scal warstwy";
            this.btnWmsUrlManager.Name = "btnWmsUrlManager";
            this.btnWmsUrlManager.Caption = "Adresy WMS";
            this.btnDbConnectionManager.Name = "btnDbConnectionManager";
            this.btnDbConnectionManager.Caption = "Połączenia bazodanowe";
            this.btnDbLayerManager.Name = "btnDbLayerManager";
            this.btnDbLayerManager.Caption = "Menedżer warstw SQL";
            this.btnStylesManager.Name = "btnStylesManager";
            this.btnStylesManager.Caption = "Menedżer stylów";
            this.labLocationCaption.Name = "labLocationCaption";
            this.labLocationCaption.Caption = "Położenie:";
            this.labLocationX.Name = "labLocationX";
            this.labLocationX.Caption = "";
            this.labLocationY.Name = "labLocationY";
            this.labLocationY.Caption = "";
            this.labZoomLevelCaption.Name = "labZoomLevelCaption";
            this.labZoomLevelCaption.Caption = "Skala:";
            this.menuZoomLevel.Name = "menuZoomLevel";
            this.menuZoomLevel.Caption = "Poziom";
            this.labLoggedUser.Name = "labLoggedUser";
            this.labLoggedUser.Caption = "";
            this.btnHelp1.Name = "btnHelp1";
            this.btnHelp1.Caption = "Instrukcja";
            this.btnLayerTemplatesManager.Name = "btnLayerTemplatesManager";
            this.btnLayerTemplatesManager.Caption = "Menedżer szablonów";
            this.mapViewer.Name = "mapViewer";
            this.ctrlLayersManager.Name = "ctrlLayersManager";
            this.ctrlFeaturesManager.Name = "ctrlFeaturesManager";
            this.ctrlInfo.Name = "ctrlInfo";
            this.dockPnlSis.Name = "dockPnlSis";
            this.dockPnlSis.ID = "dockPnlSis";
            this.dockPnlSis.Text = "SiS";
            this.controlContainer5.Name = "controlContainer5";
            this.ctrlSisFeatures.Name = "ctrlSisFeatures";
            this.ctrlGpsFeatures.Name = "ctrlGpsFeatures";
            this.edtSearchCondition.Name = "edtSearchCondition";
            this.edtSearchCondition.Caption = "Warunek";
            this.btnSelection.Name = "btnSelection";
            this.btnSelection.Caption = "Zaznacz";
            this.btnSelection.EditValue = Obvetor.MapaSTv3.Core.ShapeKind.Rectangle;
            this.btnSelection.GlyphAutoDraw = true;
            this.btnSelection.ShapeKinds.Point = false;
            this.btnSelection.ShapeKinds.Line = false;
            this.btnSpatialMode.Name = "btnSpatialMode";
            this.btnSpatialMode.Caption = "Tryb przestrzenny";
            this.rbnGrpCoords.Name = "rbnGrpCoords";
            this.rbnGrpCoords.Text = "Współrzędne";
            this.btnEditAdd.Name = "btnEditAdd";
            this.btnEditAdd.Caption = "Dodaj obiekt";
            this.btnEditRemove.Name = "btnEditRemove";
            this.btnEditRemove.Caption = "Usuń obiekt";
            this.btnCoordsShow.Name = "btnCoordsShow";
            this.btnCoordsShow.Caption = "Pokaż współrzędne";
            this.btnTelephoneCoordsShow.Name = "btnTelephoneCoordsShow";
            this.btnTelephoneCoordsShow.Caption = "Współrzędne dzwoniącego";
            this.btnSearchAdvanced.Name = "btnSearchAdvanced";
            this.btnSearchAdvanced.Caption = "Wyszukiwanie zaawansowane";
            this.btnGeocodingAdvanced.Name = "btnGeocodingAdvanced";
            this.btnGeocodingAdvanced.Caption = "Geokodowanie zaawansowane";
            this.btnIncNearestSis.Name = "btnIncNearestSis";
            this.btnIncNearestSis.Caption = "Najbliższe SiS";
            this.btnIncSis.Name = "btnIncSis";
            this.btnIncSis.Caption = "SiS zdarzenia";
            this.btnOuSis.Name = "btnOuSis";
            this.btnOuSis.Caption = "SiS jednostki";
            this.btnCenterMap.Name = "btnCenterMap";
            this.btnCenterMap.Caption = "Wyśrodkuj";
            this.btnShowAddress.Name = "btnShowAddress";
            this.btnShowAddress.Caption = "Pokaż adres";
            this.btnShowInGoogleMaps.Name = "btnShowInGoogleMaps";
            this.btnShowInGoogleMaps.Caption = "Pokaż w mapach Google";
            this.menuRoute.Name = "menuRoute";
            this.menuRoute.Caption = "Trasa";
            this.btnGpsFeatureRefresh.Name = "btnGpsFeatureRefresh";
            this.btnGpsFeatureRefresh.Caption = "Odśwież pozycję";
            this.btnGpsFeatureNavigateTo.Name = "btnGpsFeatureNavigateTo";
            this.btnGpsFeatureNavigateTo.Caption = "Nawiguj do";
            this.btnGpsFeatureFollow.Name = "btnGpsFeatureFollow";
            this.btnGpsFeatureFollow.Caption = "Śledź";
            this.menuGpsFeatureRefreshInterval.Name = "menuGpsFeatureRefreshInterval";
            this.menuGpsFeatureRefreshInterval.Caption = "Interwał odświeżania";
            this.btnObvetorWmsLayerAdd.Name = "btnObvetorWmsLayerAdd";
            this.btnObvetorWmsLayerAdd.Caption = "Warstwa WMS Obvetor";
            this.barMarquee.Name = "barMarquee";
            this.chckMapShowLegend.Name = "chckMapShowLegend";
            this.chckMapShowLegend.Caption = "Legenda";
            this.btnToolWindowsReset.Name = "btnToolWindowsReset";
            this.btnToolWindowsReset.Caption = "Przywróć układ okien";
            this.btnChainage.Name = "btnChainage";
            this.btnChainage.Caption = "Znajdź kilometr";
            this.rbnGrpChainage.Name = "rbnGrpChainage";
            this.rbnGrpChainage.Text = "Kilometraż";
            this.edtChainageRoad.Name = "edtChainageRoad";
            this.edtChainageRoad.Caption = "Droga";
            this.edtChainageDistance.Name = "edtChainageDistance";
            this.edtChainageDistance.Caption = "Kilometr";
            this.edtChainageKind.Name = "edtChainageKind";
            this.edtChainageKind.Caption = "Rodzaj";
            this.rbnGrpForest.Name = "rbnGrpForest";
            this.rbnGrpForest.Text = "Adres leśny";
            this.edtForestDistrict.Name = "edtForestDistrict";
            this.edtForestDistrict.Caption = "Nadleśnictwo";
            this.edtForestAddress.Name = "edtForestAddress";
            this.edtForestAddress.Caption = "Adres leśny";
            this.btnForest.Name = "btnForest";
            this.btnForest.Caption = "Znajdź adres leśny";
            this.edtForestUseOuDistrict.Name = "edtForestUseOuDistrict";
            this.edtForestUseOuDistrict.Caption = "Nadleśnictwo jednostki";
            this.pnlObvetorWmsLayers.Name = "pnlObvetorWmsLayers";
            this.edtGeocodingAddress.Name = "edtGeocodingAddress";
            this.edtGeocodingAddress.Caption = "Adres";
            this.menuRouteKind.Name = "menuRouteKind";
            this.menuRouteKind.Caption = "Rodzaj trasy";
            this.edtPspIsochrone.Name = "edtPspIsochrone";
            this.edtPspIsochrone.Caption = "Izochrona PSP";
            this.btnServiceAreaSave.Name = "btnServiceAreaSave";
            this.btnServiceAreaSave.Caption = "Zapisz izochronę";
            this.dockPnlChart.Name = "dockPnlChart";
            this.dockPnlChart.ID = "dockPnlChart";
            this.dockPnlChart.Text = "Profil wysokości";
            this.controlContainer3.Name = "controlContainer3";
            this.chartControlAltitude.Name = "chartControlAltitude";
            this.rbnMain.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
                this.btnToolSettings,
                this.menuToolWindows,
                this.menuToolHelp,
                this.btnToolAbout,
                this.btnProjectCreate,
                this.menuProjects,
                this.btnProjectsSaveDb,
                this.btnProjectSaveAs,
                this.btnProjectsManager,
                this.menuProjectsTemplates,
                this.btnLogout,
                this.btnExit,
                this.menuOverlayAdd,
                this.btnOverlayAdd,
                this.btnSwdOverlayAdd,
                this.btnFileOverlayAdd,
                this.menuLayerAdd,
                this.btnFileLayerAdd,
                this.menuWmsLayerAdd,
                this.btnNewWmsLayerAdd,
                this.menuDbLayerAdd,
                this.menuSwdLayerAdd,
                this.btnOuLayerAdd,
                this.btnKogLayerAdd,
                this.btnSisLayerAdd,
                this.btnOtherSisLayerAdd,
                this.btnBsisGpsSwdLayerAdd,
                this.btnRepLayerAdd,
                this.btnIncLayerAdd,
                this.btnZoomFit,
                this.btnZoomIn,
                this.btnZoomOut,
                this.menuExtent,
                this.btnExtentAdd,
                this.btnExtentManager,
                this.btnExtentCurrent,
                this.btnSpatialModeInvert,
                this.btnSelectionFeatureArea,
                this.btnSelectionClear,
                this.btnInfoFeatures,
                this.btnInfoFeaturesWms,
                this.btnInfoSumLbl,
                this.btnInfoDistance,
                this.btnCoordsCopy,
                this.btnMapReload,
                this.menuMapClear,
                this.btnMapClear,
                this.btnHighlightClear,
                this.menuMapShowHide,
                this.chckMapShowDimensions,
                this.chckMapShowScaleBar,
                this.chckMapShowOutdatedSIS,
                this.chckMapShowTooltips,
                this.chckMapShowUserTips,
                this.btnSearch,
                this.edtSearchValue,
                this.btnGeocoding,
                this.btnPrint,
                this.btnPrintPreview,
                this.btnPrintQuick,
                this.btnPrintSettings,
                this.btnPageSetupMargins,
                this.btnPageSetupOrientation,
                this.btnPageSetupColor,
                this.btnExportToPdf,
                this.btnExportToJpg,
                this.btnExportToPng,
                this.btnExportToTiff,
                this.btnExportToBmp,
                this.btnExportToGif,
                this.btnRouteFind,
                this.btnRouteClear,
                this.btnRouteStartPoint,
                this.btnRouteStopPoint,
                this.btnRouteMiddlePoint,
                this.btnRouteMiddlePointsClear,
                this.btnRouteRoadblockPoint,
                this.btnRouteRoadblocksClear,
                this.btnServiceAreaFind,
                this.btnServiceAreaClear,
                this.edtServiceAreaTime,
                this.btnGpsRoutes,
                this.btnAnalysisDimensions,
                this.btnAnalysisRelative,
                this.btnAnalysisStatistical,
                this.btnAnalysisFeatures,
                this.btnEditLayerCreate,
                this.btnEditLayerExport,
                this.btnEditFeatures,
                this.btnEditFeatureShape,
                this.btnEditCancel,
                this.btnEditAccept,
                this.btnEditLayerConvertToEditable,
                this.btnEditLayerConvertToStatic,
                this.btnEditLayerMerge,
                this.btnWmsUrlManager,
                this.btnDbConnectionManager,
                this.btnDbLayerManager,
                this.btnStylesManager,
                this.labLocationCaption,
                this.labLocationX,
                this.labLocationY,
                this.labZoomLevelCaption,
                this.menuZoomLevel,
                this.labLoggedUser,
                this.btnHelp1,
                this.btnLayerTemplatesManager,
                this.edtSearchCondition,
                this.btnSelection,
                this.btnSpatialMode,
                this.btnEditAdd,
                this.btnEditRemove,
                this.btnCoordsShow,
                this.btnTelephoneCoordsShow,
                this.btnSearchAdvanced,
                this.btnGeocodingAdvanced,
                this.btnIncNearestSis,
                this.btnIncSis,
                this.btnOuSis,
                this.btnCenterMap,
                this.btnShowAddress,
                this.btnShowInGoogleMaps,
                this.menuRoute,
                this.btnGpsFeatureRefresh,
                this.btnGpsFeatureNavigateTo,
                this.btnGpsFeatureFollow,
                this.menuGpsFeatureRefreshInterval,
                this.btnObvetorWmsLayerAdd,
                this.chckMapShowLegend,
                this.btnToolWindowsReset,
                this.btnChainage,
                this.edtChainageRoad,
                this.edtChainageDistance,
                this.edtChainageKind,
                this.edtForestDistrict,
                this.edtForestAddress,
                this.btnForest,
                this.edtForestUseOuDistrict,
                this.edtGeocodingAddress,
                this.menuRouteKind,
                this.edtPspIsochrone,
                this.btnServiceAreaSave
            });
            this.rbnPgMap.Groups.Add(this.rbnGrpLayers);
            this.rbnPgMap.Groups.Add(this.rbnGrpZoom);
            this.rbnPgMap.Groups.Add(this.rbnGrpExtent);
            this.rbnPgMap.Groups.Add(this.rbnGrpSelection);
            this.rbnPgMap.Groups.Add(this.rbnGrpInfo);
            this.rbnPgMap.Groups.Add(this.rbnGrpMap);
            this.rbnPgMap.Groups.Add(this.rbnGrpCoords);
            this.rbnMain.Pages.Add(this.rbnPgMap);
            this.rbnMain.Pages.Add(this.rbnPgPredefinedLayers);
            this.rbnPgSearch.Groups.Add(this.rbnGrpSearch);
            this.rbnPgSearch.Groups.Add(this.rbnGrpGeocoding);
            this.rbnPgSearch.Groups.Add(this.rbnGrpChainage);
            this.rbnPgSearch.Groups.Add(this.rbnGrpForest);
            this.rbnMain.Pages.Add(this.rbnPgSearch);
            this.rbnPgPrinting.Groups.Add(this.rbnGrpPageSetup);
            this.rbnPgPrinting.Groups.Add(this.rbnGrpPrinting);
            this.rbnPgPrinting.Groups.Add(this.rbnGrpExport);
            this.rbnMain.Pages.Add(this.rbnPgPrinting);
            this.rbnPgRouting.Groups.Add(this.rbnGrpRoutePoints);
            this.rbnPgRouting.Groups.Add(this.rbnGrpRoute);
            this.rbnPgRouting.Groups.Add(this.rbnGrpServiceArea);
            this.rbnPgRouting.Groups.Add(this.rbnGrpGpsTracking);
            this.rbnMain.Pages.Add(this.rbnPgRouting);
            this.rbnPgAnalysis.Groups.Add(this.rbnGrpAnalysisBasic);
            this.rbnPgAnalysis.Groups.Add(this.rbnGrpAnalysisValues);
            this.rbnMain.Pages.Add(this.rbnPgAnalysis);
            this.rbnPgEdit.Groups.Add(this.rbnGrpEditLayer);
            this.rbnPgEdit.Groups.Add(this.rbnGrpEditFeatures);
            this.rbnPgEdit.Groups.Add(this.rbnGrpEditConvert);
            this.rbnMain.Pages.Add(this.rbnPgEdit);
            this.rbnPgAdmin.Groups.Add(this.rbnGrpAdminAppearance);
            this.rbnPgAdmin.Groups.Add(this.rbnGrpAdminWms);
            this.rbnPgAdmin.Groups.Add(this.rbnGrpAdminSqlServer);
            this.rbnMain.Pages.Add(this.rbnPgAdmin);
            this.rbnGrpLayers.ItemLinks.Add(this.menuLayerAdd);
            this.rbnGrpLayers.ItemLinks.Add(this.menuOverlayAdd);
            this.rbnGrpLayers.ItemLinks.Add(this.btnMapReload);
            this.rbnGrpLayers.ItemLinks.Add(this.menuMapClear);
            this.rbnGrpZoom.ItemLinks.Add(this.btnZoomIn);
            this.rbnGrpZoom.ItemLinks.Add(this.btnZoomOut);
            this.rbnGrpZoom.ItemLinks.Add(this.btnZoomFit);
            this.rbnGrpExtent.ItemLinks.Add(this.menuExtent);
            this.rbnGrpExtent.ItemLinks.Add(this.btnExtentAdd);
            this.rbnGrpExtent.ItemLinks.Add(this.btnExtentManager);
            this.rbnGrpExtent.ItemLinks.Add(this.btnExtentCurrent);
            this.rbnGrpSelection.ItemLinks.Add(this.btnSelection);
            this.rbnGrpSelection.ItemLinks.Add(this.btnSpatialMode);
            this.rbnGrpSelection.ItemLinks.Add(this.btnSpatialModeInvert);
            this.rbnGrpSelection.ItemLinks.Add(this.btnSelectionFeatureArea);
            this.rbnGrpSelection.ItemLinks.Add(this.btnSelectionClear);
            this.rbnGrpInfo.ItemLinks.Add(this.btnInfoFeatures);
            this.rbnGrpInfo.ItemLinks.Add(this.btnInfoFeaturesWms);
            this.rbnGrpInfo.ItemLinks.Add(this.btnInfoSumLbl);
            this.rbnGrpInfo.ItemLinks.Add(this.btnInfoDistance);
            this.rbnGrpMap.ItemLinks.Add(this.menuMapShowHide);
            this.rbnGrpCoords.ItemLinks.Add(this.btnCoordsCopy);
            this.rbnGrpCoords.ItemLinks.Add(this.btnCoordsShow);
            this.rbnGrpCoords.ItemLinks.Add(this.btnTelephoneCoordsShow);
            this.rbnGrpSearch.ItemLinks.Add(this.edtSearchValue);
            this.rbnGrpSearch.ItemLinks.Add(this.edtSearchCondition);
            this.rbnGrpSearch.ItemLinks.Add(this.btnSearch);
            this.rbnGrpSearch.ItemLinks.Add(this.btnSearchAdvanced);
            this.rbnGrpGeocoding.ItemLinks.Add(this.edtGeocodingAddress);
            this.rbnGrpGeocoding.ItemLinks.Add(this.btnGeocoding);
            this.rbnGrpGeocoding.ItemLinks.Add(this.btnGeocodingAdvanced);
            this.rbnGrpChainage.ItemLinks.Add(this.edtChainageRoad);
            this.rbnGrpChainage.ItemLinks.Add(this.edtChainageDistance);
            this.rbnGrpChainage.ItemLinks.Add(this.edtChainageKind);
            this.rbnGrpChainage.ItemLinks.Add(this.btnChainage);
            this.rbnGrpForest.ItemLinks.Add(this.edtForestDistrict);
            this.rbnGrpForest.ItemLinks.Add(this.edtForestAddress);
            this.rbnGrpForest.ItemLinks.Add(this.edtForestUseOuDistrict);
            this.rbnGrpForest.ItemLinks.Add(this.btnForest);
            this.rbnGrpPageSetup.ItemLinks.Add(this.btnPageSetupMargins);
            this.rbnGrpPageSetup.ItemLinks.Add(this.btnPageSetupOrientation);
            this.rbnGrpPageSetup.ItemLinks.Add(this.btnPageSetupColor);
            this.rbnGrpPrinting.ItemLinks.Add(this.btnPrint);
            this.rbnGrpPrinting.ItemLinks.Add(this.btnPrintPreview);
            this.rbnGrpPrinting.ItemLinks.Add(this.btnPrintQuick);
            this.rbnGrpPrinting.ItemLinks.Add(this.btnPrintSettings);
            this.rbnGrpExport.ItemLinks.Add(this.btnExportToPdf);
            this.rbnGrpExport.ItemLinks.Add(this.btnExportToJpg);
            this.rbnGrpExport.ItemLinks.Add(this.btnExportToPng);
            this.rbnGrpExport.ItemLinks.Add(this.btnExportToTiff);
            this.rbnGrpExport.ItemLinks.Add(this.btnExportToBmp);
            this.rbnGrpExport.ItemLinks.Add(this.btnExportToGif);
            this.rbnGrpRoutePoints.ItemLinks.Add(this.btnRouteStartPoint);
            this.rbnGrpRoutePoints.ItemLinks.Add(this.btnRouteStopPoint);
            this.rbnGrpRoutePoints.ItemLinks.Add(this.btnRouteMiddlePoint);
            this.rbnGrpRoutePoints.ItemLinks.Add(this.btnRouteMiddlePointsClear);
            this.rbnGrpRoutePoints.ItemLinks.Add(this.btnRouteRoadblockPoint);
            this.rbnGrpRoutePoints.ItemLinks.Add(this.btnRouteRoadblocksClear);
            this.rbnGrpRoute.ItemLinks.Add(this.btnRouteFind);
            this.rbnGrpRoute.ItemLinks.Add(this.menuRouteKind);
            this.rbnGrpRoute.ItemLinks.Add(this.btnRouteClear);
            this.rbnGrpServiceArea.ItemLinks.Add(this.edtServiceAreaTime);
            this.rbnGrpServiceArea.ItemLinks.Add(this.edtPspIsochrone);
            this.rbnGrpServiceArea.ItemLinks.Add(this.btnServiceAreaFind);
            this.rbnGrpServiceArea.ItemLinks.Add(this.btnServiceAreaSave);
            this.rbnGrpServiceArea.ItemLinks.Add(this.btnServiceAreaClear);
            this.rbnGrpGpsTracking.ItemLinks.Add(this.btnGpsRoutes);
            this.rbnGrpAnalysisBasic.ItemLinks.Add(this.btnAnalysisDimensions);
            this.rbnGrpAnalysisBasic.ItemLinks.Add(this.btnAnalysisRelative);
            this.rbnGrpAnalysisBasic.ItemLinks.Add(this.btnAnalysisFeatures);
            this.rbnGrpAnalysisValues.ItemLinks.Add(this.btnAnalysisStatistical);
            this.rbnGrpEditLayer.ItemLinks.Add(this.btnEditLayerCreate);
            this.rbnGrpEditLayer.ItemLinks.Add(this.btnEditLayerExport);
            this.rbnGrpEditLayer.ItemLinks.Add(this.btnEditAccept);
            this.rbnGrpEditLayer.ItemLinks.Add(this.btnEditCancel);
            this.rbnGrpEditFeatures.ItemLinks.Add(this.btnEditFeatures);
            this.rbnGrpEditFeatures.ItemLinks.Add(this.btnEditAdd);
            this.rbnGrpEditFeatures.ItemLinks.Add(this.btnEditRemove);
            this.rbnGrpEditFeatures.ItemLinks.Add(this.btnEditFeatureShape);
            this.rbnGrpEditConvert.ItemLinks.Add(this.btnEditLayerConvertToEditable);
            this.rbnGrpEditConvert.ItemLinks.Add(this.btnEditLayerConvertToStatic);
            this.rbnGrpEditConvert.ItemLinks.Add(this.btnEditLayerMerge);
            this.rbnGrpAdminAppearance.ItemLinks.Add(this.btnStylesManager);
            this.rbnGrpAdminAppearance.ItemLinks.Add(this.btnLayerTemplatesManager);
            this.rbnGrpAdminWms.ItemLinks.Add(this.btnWmsUrlManager);
            this.rbnGrpAdminSqlServer.ItemLinks.Add(this.btnDbConnectionManager);
            this.rbnGrpAdminSqlServer.ItemLinks.Add(this.btnDbLayerManager);
            this.menuApplication.ItemLinks.Add(this.btnProjectCreate);
            this.menuApplication.ItemLinks.Add(this.menuProjects);
            this.menuApplication.ItemLinks.Add(this.btnProjectsSaveDb);
            this.menuApplication.ItemLinks.Add(this.btnProjectSaveAs);
            this.menuApplication.ItemLinks.Add(this.btnProjectsManager);
            this.menuApplication.ItemLinks.Add(this.menuProjectsTemplates);
            this.menuApplication.ItemLinks.Add(this.menuToolWindows);
            this.menuApplication.ItemLinks.Add(this.btnToolSettings);
            this.menuApplication.ItemLinks.Add(this.menuToolHelp);
            this.menuApplication.ItemLinks.Add(this.btnLogout);
            this.menuApplication.ItemLinks.Add(this.btnExit);
            this.menuToolHelp.AddItem(this.btnHelp1);
            this.menuToolHelp.AddItem(this.btnToolAbout);
            this.menuToolWindows.AddItem(this.btnToolWindowsReset);
            this.menuOverlayAdd.AddItem(this.btnOverlayAdd);
            this.menuOverlayAdd.AddItem(this.btnSwdOverlayAdd);
            this.menuOverlayAdd.AddItem(this.btnFileOverlayAdd);
            this.menuLayerAdd.AddItem(this.btnFileLayerAdd);
            this.menuLayerAdd.AddItem(this.menuWmsLayerAdd);
            this.menuLayerAdd.AddItem(this.btnObvetorWmsLayerAdd);
            this.menuLayerAdd.AddItem(this.menuDbLayerAdd);
            this.menuLayerAdd.AddItem(this.menuSwdLayerAdd);
            this.menuWmsLayerAdd.AddItem(this.btnNewWmsLayerAdd);
            this.menuSwdLayerAdd.AddItem(this.btnOuLayerAdd);
            this.menuSwdLayerAdd.AddItem(this.btnKogLayerAdd);
            this.menuSwdLayerAdd.AddItem(this.btnSisLayerAdd);
            this.menuSwdLayerAdd.AddItem(this.btnOtherSisLayerAdd);
            this.menuSwdLayerAdd.AddItem(this.btnRepLayerAdd);
            this.menuSwdLayerAdd.AddItem(this.btnIncLayerAdd);
            this.menuMapClear.AddItem(this.btnMapClear);
            this.menuMapClear.AddItem(this.btnHighlightClear);
            this.menuMapShowHide.AddItem(this.chckMapShowDimensions);
            this.menuMapShowHide.AddItem(this.chckMapShowScaleBar);
            this.menuMapShowHide.AddItem(this.chckMapShowLegend);
            this.menuMapShowHide.AddItem(this.chckMapShowOutdatedSIS);
            this.menuMapShowHide.AddItem(this.chckMapShowTooltips);
            this.menuMapShowHide.AddItem(this.chckMapShowUserTips);
            this.menuRoute.AddItem(this.btnRouteStartPoint);
            this.menuRoute.AddItem(this.btnRouteStopPoint);
            this.menuGpsFeaturesAuxItems.ItemLinks.Add(this.btnGpsFeatureRefresh);
            this.menuGpsFeaturesAuxItems.ItemLinks.Add(this.btnGpsFeatureNavigateTo);
            this.menuGpsFeaturesAuxItems.ItemLinks.Add(this.btnGpsFeatureFollow);
            this.menuGpsFeaturesAuxItems.ItemLinks.Add(this.menuGpsFeatureRefreshInterval);
            this.menuMapViewer.ItemLinks.Add(this.btnCenterMap);
            this.menuMapViewer.ItemLinks.Add(this.btnCoordsCopy);
            this.menuMapViewer.ItemLinks.Add(this.btnShowAddress);
            this.menuMapViewer.ItemLinks.Add(this.btnShowInGoogleMaps);
            this.menuMapViewer.ItemLinks.Add(this.btnInfoFeaturesWms);
            this.menuMapViewer.ItemLinks.Add(this.btnInfoDistance);
            this.menuMapViewer.ItemLinks.Add(this.menuRoute);
            this.menuMapViewer.ItemLinks.Add(this.btnIncNearestSis);
            this.menuMapViewer.ItemLinks.Add(this.btnIncSis);
            this.menuMapViewer.ItemLinks.Add(this.btnOuSis);
            this.menuMapViewer.ItemLinks.Add(this.btnExtentCurrent);
            this.rbnMain.ApplicationButtonDropDownControl = this.menuApplication;
            this.rbnMain.StatusBar = this.rbnStatusBar;
            this.rbnStatusBar.ItemLinks.Add(this.labLoggedUser);
            this.rbnStatusBar.ItemLinks.Add(this.labLocationCaption);
            this.rbnStatusBar.ItemLinks.Add(this.labLocationX);
            this.rbnStatusBar.ItemLinks.Add(this.labLocationY);
            this.rbnStatusBar.ItemLinks.Add(this.labZoomLevelCaption);
            this.rbnStatusBar.ItemLinks.Add(this.menuZoomLevel);
            this.edtSearchValue.Edit = this.repoSearchValue;
            this.edtSearchCondition.Edit = this.repoSearchCondition;
            this.edtServiceAreaTime.Edit = this.repoServiceAreaTime;
            this.edtServiceAreaTime.EditValue = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.edtChainageRoad.Edit = this.repoChainageRoad;
            this.edtChainageDistance.Edit = this.repoChainageDistance;
            this.edtChainageKind.Edit = this.repoChainageKind;
            this.edtForestDistrict.Edit = this.repoForestDistrict;
            this.edtForestAddress.Edit = this.repoForestAddress;
            this.edtGeocodingAddress.Edit = this.repoGeocodingAddress;
            this.repoSearchCondition.DisplayMember = "Name";
            this.repoSearchCondition.ValueMember = "Value";
            this.repoChainageKind.DisplayMember = "Name";
            this.repoChainageKind.ValueMember = "Value";
            this.menuGpsFeatureRefreshInterval.DisplayMember = "Name";
            this.menuGpsFeatureRefreshInterval.ValueMember = "Value";
            this.btnExportToJpg.Tag = "jpg";
            this.btnExportToPng.Tag = "png";
            this.btnExportToTiff.Tag = "tif";
            this.btnExportToBmp.Tag = "bmp";
            this.btnExportToGif.Tag = "gif";
            this.btnSpatialModeInvert.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnInfoFeatures.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnInfoFeaturesWms.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnInfoDistance.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnCoordsCopy.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnRouteStartPoint.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnRouteStopPoint.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnRouteMiddlePoint.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnRouteRoadblockPoint.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnSelectionFeatureArea.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnEditFeatureShape.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.dockManager.Form = this;
            this.mapViewer.PopupMenu = this.menuMapViewer;
            this.mapViewer.AutoRefreshInterval = 500;
            this.ctrlLayersManager.FeaturesManager = this.ctrlFeaturesManager;
            this.ctrlLayersManager.MapViewer = this.mapViewer;
            this.ctrlFeaturesManager.MapViewer = this.mapViewer;
            this.ctrlSisFeatures.MapViewer = this.mapViewer;
            this.ctrlGpsFeatures.MapViewer = this.mapViewer;
            this.mapViewer.ToolTipManager.Controller = this.toolTipMapViewer;
            this.ctrlLayersManager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanel1_Container.Controls.Add(this.ctrlLayersManager);
            this.dockPanel1_Container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPnlLayers.Controls.Add(this.dockPanel1_Container);
            this.ctrlFeaturesManager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlContainer2.Controls.Add(this.ctrlFeaturesManager);
            this.controlContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPnlFeatures.Controls.Add(this.controlContainer2);
            this.ctrlInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlContainer1.Controls.Add(this.ctrlInfo);
            this.controlContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPnlInfo.Controls.Add(this.controlContainer1);
            this.ctrlGpsFeatures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlContainer4.Controls.Add(this.ctrlGpsFeatures);
            this.controlContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPnlGps.Controls.Add(this.controlContainer4);
            this.ctrlSisFeatures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlContainer5.Controls.Add(this.ctrlSisFeatures);
            this.controlContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPnlSis.Controls.Add(this.controlContainer5);
            this.chartControlAltitude.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlContainer3.Controls.Add(this.chartControlAltitude);
            this.controlContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPnlChart.Controls.Add(this.controlContainer3);
            this.dockPnlInfo.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
            this.dockPnlInfo.Size = new System.Drawing.Size(300, 200);
            this.panelContainer1.Controls.Add(this.dockPnlInfo);
            this.dockManager.Panels.Add(this.dockPnlInfo);
            this.dockPnlFeatures.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
            this.dockPnlFeatures.Size = new System.Drawing.Size(300, 200);
            this.panelContainer1.Controls.Add(this.dockPnlFeatures);
            this.dockManager.Panels.Add(this.dockPnlFeatures);
            this.dockPnlLayers.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
            this.dockPnlLayers.Size = new System.Drawing.Size(300, 200);
            this.panelContainer1.Controls.Add(this.dockPnlLayers);
            this.dockManager.Panels.Add(this.dockPnlLayers);
            this.panelContainer1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.panelContainer1.Size = new System.Drawing.Size(300, 600);
            this.dockManager.Panels.Add(this.panelContainer1);
            this.dockPnlSis.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
            this.dockPnlSis.Size = new System.Drawing.Size(300, 200);
            this.panelContainerBottom.Controls.Add(this.dockPnlSis);
            this.dockManager.Panels.Add(this.dockPnlSis);
            this.dockPnlGps.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
            this.dockPnlGps.Size = new System.Drawing.Size(300, 200);
            this.panelContainerBottom.Controls.Add(this.dockPnlGps);
            this.dockManager.Panels.Add(this.dockPnlGps);
            this.panelContainerBottom.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.panelContainerBottom.Size = new System.Drawing.Size(800, 200);
            this.dockManager.Panels.Add(this.panelContainerBottom);
            this.dockPnlSis.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPnlChart.Dock = DevExpress.XtraBars.Docking.DockingStyle.Float;
            this.dockPnlChart.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            this.mapViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.barMarquee.Size = new System.Drawing.Size(150, 16);
            this.barMarquee.Visible = false;
            this.pnlObvetorWmsLayers.Size = new System.Drawing.Size(20, 120);
            this.pnlObvetorWmsLayers.Visible = false;
            this.rbnMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.rbnMain.Size = new System.Drawing.Size(1024, 140);
            this.Controls.Add(this.mapViewer);
            this.Controls.Add(this.panelContainerBottom);
            this.Controls.Add(this.panelContainer1);
            this.Controls.Add(this.rbnStatusBar);
            this.Controls.Add(this.rbnMain);
            this.Controls.Add(this.barMarquee);
            this.Controls.Add(this.pnlObvetorWmsLayers);
            this.btnChainage.ItemClick += this.BtnChainage_ItemClick;
            this.btnCoordsShow.ItemClick += this.BtnCoordsShow_ItemClick;
            this.btnDbConnectionManager.ItemClick += this.BtnDbConnectionManager_ItemClick;
            this.btnDbLayerManager.ItemClick += this.BtnDbLayerManager_ItemClick;
            this.btnExtentAdd.ItemClick += this.BtnExtentAdd_ItemClick;
            this.btnExtentCurrent.ItemClick += this.BtnExtentCurrent_ItemClick;
            this.btnExtentManager.ItemClick += this.BtnExtentsManager_ItemClick;
            this.btnForest.ItemClick += this.BtnForest_ItemClick;
            this.btnGeocodingAdvanced.ItemClick += this.BtnGeocodingAdvanced_ItemClick;
            this.btnGeocoding.ItemClick += this.BtnGeocoding_ItemClick;
            this.btnGpsFeatureFollow.CheckedChanged += this.BtnGpsFeatureFollow_CheckedChanged;
            this.btnGpsFeatureNavigateTo.ItemClick += this.BtnGpsFeatureNavigateTo_ItemClick;
            this.btnGpsFeatureRefresh.ItemClick += this.BtnGpsFeatureRefresh_ItemClick;
            this.btnHighlightClear.ItemClick += this.BtnHighlightClear_ItemClick;
            this.btnIncNearestSis.DisplayMemberValueExtract += this.BtnIncSis_DisplayMemberValueExtract;
            this.btnIncNearestSis.DropDownMenuItemClick += this.BtnIncNearestSis_DropDownMenuItemClick;
            this.btnIncSis.DisplayMemberValueExtract += this.BtnIncSis_DisplayMemberValueExtract;
            this.btnIncSis.DropDownMenuItemClick += this.BtnIncSis_DropDownMenuItemClick;
            this.btnInfoFeatures.DownChanged += this.BtnInfoFeatures_DownChanged;
            this.btnInfoSumLbl.ItemClick += this.BtnInfoSumLbl_ItemClick;
            this.btnLayerTemplatesManager.ItemClick += this.BtnLayerTemplatesManager_ItemClick;
            this.btnMapClear.ItemClick += this.BtnMapClear_ItemClick;
            this.btnSelection.ItemClick += this.BtnMapInteraction_ItemClick;
            this.btnSelectionFeatureArea.ItemClick += this.BtnMapInteraction_ItemClick;
            this.btnInfoFeaturesWms.ItemClick += this.BtnMapInteraction_ItemClick;
            this.btnInfoDistance.ItemClick += this.BtnMapInteraction_ItemClick;
            this.btnCoordsCopy.ItemClick += this.BtnMapInteraction_ItemClick;
            this.btnRouteStartPoint.ItemClick += this.BtnMapInteraction_ItemClick;
            this.btnRouteStopPoint.ItemClick += this.BtnMapInteraction_ItemClick;
            this.btnRouteMiddlePoint.ItemClick += this.BtnMapInteraction_ItemClick;
            this.btnRouteMiddlePointsClear.ItemClick += this.BtnMapInteraction_ItemClick;
            this.btnRouteRoadblockPoint.ItemClick += this.BtnMapInteraction_ItemClick;
            this.btnRouteRoadblocksClear.ItemClick += this.BtnMapInteraction_ItemClick;
            this.btnEditAdd.ItemClick += this.BtnMapInteraction_ItemClick;
            this.btnEditRemove.ItemClick += this.BtnMapInteraction_ItemClick;
            this.btnEditFeatureShape.ItemClick += this.BtnMapInteraction_ItemClick;
            this.btnCenterMap.ItemClick += this.BtnMapInteraction_ItemClick;
            this.btnMapReload.ItemClick += this.BtnMapReload_ItemClick;
            this.chckMapShowDimensions.ItemClick += this.BtnMapShowHide_ItemClick;
            this.chckMapShowScaleBar.ItemClick += this.BtnMapShowHide_ItemClick;
            this.chckMapShowLegend.ItemClick += this.BtnMapShowHide_ItemClick;
            this.chckMapShowOutdatedSIS.ItemClick += this.BtnMapShowHide_ItemClick;
            this.chckMapShowTooltips.ItemClick += this.BtnMapShowHide_ItemClick;
            this.chckMapShowUserTips.ItemClick += this.BtnMapShowHide_ItemClick;
            this.btnOuSis.DisplayMemberValueExtract += this.BtnOuSis_DisplayMemberValueExtract;
            this.btnOuSis.DropDownMenuItemClick += this.BtnOuSis_DropDownMenuItemClick;
            this.btnPageSetupColor.SelectedColorChanged += this.BtnPageSetupColor_SelectedColorChanged;
            this.btnPageSetupMargins.ItemClick += this.BtnPageSetupMargins_ItemClick;
            this.btnPageSetupMargins.SelectedMarginsChanged += this.BtnPageSetupMargins_SelectedMarginsChanged;
            this.btnPageSetupOrientation.ItemClick += this.BtnPageSetupOrientation_ItemClick;
            this.btnPageSetupOrientation.SelectedOrientationChanged += this.BtnPageSetupOrientation_SelectedOrientationChanged;
            this.btnSearchAdvanced.ItemClick += this.BtnSearchAdvanced_ItemClick;
            this.btnSearch.ItemClick += this.BtnSearch_ItemClick;
            this.btnSelectionClear.ItemClick += this.BtnSelectionClear_ItemClick;
            this.btnShowAddress.ItemClick += this.BtnShowAddress_ItemClick;
            this.btnShowInGoogleMaps.ItemClick += this.BtnShowInGoogleMaps_ItemClick;
            this.btnSpatialModeInvert.ItemClick += this.BtnSpatialModeInvert_ItemClick;
            this.btnSpatialMode.EditValueChanged += this.BtnSpatialMode_EditValueChanged;
            this.btnSpatialMode.DropDownMenuItemClick += this.BtnSpatialMode_ItemClick;
            this.btnOuLayerAdd.ItemClick += this.BtnSwdLayerAdd_ItemClick;
            this.btnKogLayerAdd.ItemClick += this.BtnSwdLayerAdd_ItemClick;
            this.btnSisLayerAdd.ItemClick += this.BtnSwdLayerAdd_ItemClick;
            this.btnOtherSisLayerAdd.ItemClick += this.BtnSwdLayerAdd_ItemClick;
            this.btnRepLayerAdd.ItemClick += this.BtnSwdLayerAdd_ItemClick;
            this.btnIncLayerAdd.ItemClick += this.BtnSwdLayerAdd_ItemClick;
            this.btnTelephoneCoordsShow.ItemClick += this.BtnTelephoneCoordsShow_ItemClick;
            this.btnToolAbout.ItemClick += this.BtnToolAbout_ItemClick;
            this.btnHelp1.ItemClick += this.BtnToolHelp_ItemClick;
            this.btnToolSettings.ItemClick += this.BtnToolSettings_ItemClick;
            this.btnToolWindowsReset.ItemClick += this.BtnToolWindowsReset_ItemClick;
            this.btnWmsUrlManager.ItemClick += this.BtnWmsUrlManager_ItemClick;
            this.btnZoomFit.ItemClick += this.BtnZoomFit_ItemClick;
            this.btnZoomIn.ItemClick += this.BtnZoomIn_ItemClick;
            this.btnZoomOut.ItemClick += this.BtnZoomOut_ItemClick;
            this.btnProjectCreate.ItemClick += this.BtnProjectCreate_ItemClick;
            this.btnProjectsSaveDb.ItemClick += this.BtnProjectsSaveDb_ItemClick;
            this.btnProjectSaveAs.ItemClick += this.BtnProjectSaveAs_ItemClick;
            this.btnProjectsManager.ItemClick += this.BtnProjectsManager_ItemClick;
            this.menuProjects.GetItemData += this.MenuProjects_GetItemData;
            this.menuProjectsTemplates.GetItemData += this.MenuProjects_GetItemData;
            this.btnLogout.ItemClick += this.BtnLogout_ItemClick;
            this.btnExit.ItemClick += this.BtnExit_ItemClick;
            this.btnOverlayAdd.ItemClick += this.BtnOverlayAdd_ItemClick;
            this.btnSwdOverlayAdd.ItemClick += this.BtnOverlayAdd_ItemClick;
            this.btnFileOverlayAdd.ItemClick += this.BtnFileOverlayAdd_ItemClick;
            this.btnFileLayerAdd.ItemClick += this.BtnFileLayerAdd_ItemClick;
            this.btnNewWmsLayerAdd.ItemClick += this.BtnWmsLayerAdd_ItemClick;
            this.chartControlAltitude.ObjectHotTracked += this.ChartControlAltitude_ObjectHotTracked;
            this.ctrlLayersManager.ActionExecuted += this.CtrlLayersManager_ActionExecuted;
            this.ctrlLayersManager.ActionExecuting += this.CtrlLayersManager_ActionExecuting;
            this.ctrlLayersManager.DataSourceRefreshed += this.CtrlLayersManager_DataSourceRefreshed;
            this.ctrlLayersManager.FlagChanged += this.CtrlLayersManager_FlagChanged;
            this.ctrlLayersManager.GetNodeImage += this.CtrlLayersManager_GetNodeImage;
            this.dockManager.Load += this.DockManager_Load;
            this.repoChainageRoad.KeyDown += this.EdtChainage_KeyDown;
            this.repoChainageDistance.KeyDown += this.EdtChainage_KeyDown;
            this.edtForestUseOuDistrict.CheckedChanged += this.EdtForestUseOuDistrict_CheckedChanged;
            this.repoForestDistrict.KeyDown += this.EdtForest_KeyDown;
            this.repoForestAddress.KeyDown += this.EdtForest_KeyDown;
            this.repoGeocodingAddress.KeyDown += this.EdtGeocoding_KeyDown;
            this.repoSearchValue.KeyDown += this.EdtSearchValue_KeyDown;
            this.mapViewer.CurrentCoordinatesChanged += this.MapViewer_CurrentCoordinatesChanged;
            this.menuDbLayerAdd.GetItemData += this.MenuDbLayerAdd_GetItemData;
            this.menuExtent.GetItemData += this.MenuExtent_GetItemData;
            this.menuGpsFeatureRefreshInterval.EditValueChanged += this.MenuGpsFeatureRefreshInterval_EditValueChanged;
            this.menuMapShowHide.GetItemData += this.MenuMapShowHide_GetItemData;
            this.menuMapViewer.BeforePopup += this.MenuMapViewer_BeforePopup;
            this.menuToolWindows.GetItemData += this.MenuToolWindows_GetItemData;
            this.menuWmsLayerAdd.GetItemData += this.MenuWmsLayerAdd_GetItemData;
            this.menuZoomLevel.GetItemData += this.MenuZoomLevel_GetItemData;
            this.rbnMain.ShowCustomizationMenu += this.RbnMain_ShowCustomizationMenu;
            this.rbnMain.SelectedPageChanging += this.RbnMain_SelectedPageChanging;
            this.btnAnalysisDimensions.ItemClick += this.BtnAnalysisDimension_ItemClick;
            this.btnAnalysisFeatures.ItemClick += this.BtnAnalysisFeatures_ItemClick;
            this.btnAnalysisRelative.ItemClick += this.BtnAnalysisRelative_ItemClick;
            this.btnAnalysisStatistical.ItemClick += this.BtnAnalysisStatistical_ItemClick;
            this.btnEditFeatures.ItemClick += this.BtnEditFeatures_ItemClick;
            this.btnEditAccept.ItemClick += this.BtnEditLayerCommit_ItemClick;
            this.btnEditLayerConvertToEditable.ItemClick += this.BtnEditLayerConvertToEditable_ItemClick;
            this.btnEditLayerConvertToStatic.ItemClick += this.BtnEditLayerConvertToStatic_ItemClick;
            this.btnEditLayerCreate.ItemClick += this.BtnEditLayerCreate_ItemClick;
            this.btnEditLayerExport.ItemClick += this.BtnEditLayerExport_ItemClick;
            this.btnEditLayerMerge.ItemClick += this.BtnEditLayerMerge_ItemClick;
            this.btnEditCancel.ItemClick += this.BtnEditLayerRollback_ItemClick;
            this.btnExportToJpg.ItemClick += this.BtnExportToImg_ItemClick;
            this.btnExportToPng.ItemClick += this.BtnExportToImg_ItemClick;
            this.btnExportToTiff.ItemClick += this.BtnExportToImg_ItemClick;
            this.btnExportToBmp.ItemClick += this.BtnExportToImg_ItemClick;
            this.btnExportToGif.ItemClick += this.BtnExportToImg_ItemClick;
            this.btnExportToPdf.ItemClick += this.BtnExportToPdf_ItemClick;
            this.btnGpsRoutes.ItemClick += this.BtnGpsRoutes_ItemClick;
            this.btnPrintPreview.ItemClick += this.BtnPrintPreview_ItemClick;
            this.btnPrintQuick.ItemClick += this.BtnPrintQuick_ItemClick;
            this.btnPrintSettings.ItemClick += this.BtnPrintSettings_ItemClick;
            this.btnPrint.ItemClick += this.BtnPrint_ItemClick;
            this.btnRouteClear.ItemClick += this.BtnRouteClear_ItemClick;
            this.btnRouteFind.ItemClick += this.BtnRouteFind_ItemClick;
            this.btnServiceAreaClear.ItemClick += this.BtnServiceAreaClear_ItemClick;
            this.btnServiceAreaFind.ItemClick += this.BtnServiceAreaFind_ItemClick;
            this.btnServiceAreaSave.ItemClick += this.BtnServiceAreaSave_ItemClick;
            this.btnStylesManager.ItemClick += this.BtnStylesManager_ItemClick;
            this.edtPspIsochrone.CheckedChanged += this.EdtPspIsochrone_CheckedChanged;
            this.mapViewer.CurrentExtentChanged += this.MapViewer_CurrentExtentChanged;
            this.mapViewer.KeyDown += this.MapViewer_KeyDown;
            this.mapViewer.MouseUp += this.MapViewer_MouseUp;
            this.mapViewer.OverlaysDrawn += this.MapViewer_OverlaysDrawn;
            this.menuRouteKind.Popup += this.MenuRouteKind_Popup;
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            this.rbnMain.EndInit();
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Name = "MapMainForm";
            this.Text = "Mapa";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
