/*
 * The main window of the map application combines the MainForm base with a ribbon, dock panels,
 * feature grids, an altitude chart and a map viewer control. Its constructor runs a fixed chain of
 * initialization steps while the form is disabled, logs any exception those steps raise and then
 * hides the map viewer. Being disabled is also how the form reports that it is still initializing.
 * The ribbon and dock manager are handed out only through the IMainGeoForm interface.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Obvetor.Geo.Common.Threading;
using Obvetor.Geo.Gui.Controls.Editors;
using Obvetor.Geo.Gui.WinApi;
using Obvetor.MapaSTv3.CommunicationService;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Shapes;
using Obvetor.MapaSTv3.Gui.Controls.Drawing;
using Obvetor.MapaSTv3.Gui.Controls.Features;
using Obvetor.MapaSTv3.Gui.Controls.Info;
using Obvetor.MapaSTv3.Gui.Controls.Layers;
using Obvetor.MapaSTv3.Gui.Controls.Map;
using Obvetor.MapaSTv3.Gui.Forms;
using Obvetor.ObraTix.GUIFramework;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3
{
    public partial class MapMainForm : MainForm, IMainGeoForm, IBackgroundOperationSupporter
    {
        /// <summary>
        /// Object-count cap of 50,000 for the SWD layer in the ORA case, five times the FBD cap
        /// below.
        /// </summary>
        private const int SWD_LAYER_MAX_OBJECTS_COUNT_ORA = 50000;

        /// <summary>
        /// Object-count cap of 10,000 for the SWD layer in the FBD case, one fifth of the ORA cap.
        /// </summary>
        private const int SWD_LAYER_MAX_OBJECTS_COUNT_FBD = 10000;

        /// <summary>
        /// Cap of 3 layers tied by name to opening a configuration.
        /// </summary>
        private const int MAX_LAYERS_COUNT_CONFIG_OPEN = 3;
        
        /// <summary>
        /// Static, so a single service reference is shared by every instance of this form rather
        /// than held per window.
        /// </summary>
        private static MapCommunicationService mapService;

        /// <summary>
        /// Field initializers run before the constructor body, so this path is already set when
        /// InitializeFramework starts. It joins the per-user local application data folder and the
        /// file name with a literal backslash, which matches the Windows path separator.
        /// </summary>
        private readonly string PREVIOUS_LAYERS_XML_PATH =
            Application.LocalUserAppDataPath + "\\previous_layers_config.mplx";

        /// <summary>
        /// Null until something assigns it; nothing in the constructor's own body does.
        /// </summary>
        private MainGeoFormManager guiManager;
        private MapInteractionManager mapInteractionManager;
        private List<BarButtonItem> interactionButtons;
        /// <summary>
        /// Captured once, in the constructor: true only if the left Shift key is held down at the
        /// moment the form is constructed. Releasing or pressing Shift later does not change it.
        /// </summary>
        private bool interactiveLoading;
        /// <summary>
        /// A double field starts at 0 until it is first assigned.
        /// </summary>
        private double prevMapScale;
        private Feature featureToFollow;
        private PendingMapShowObject pendingMapShowObject;

        /// <summary>
        /// Created eagerly, so code can add, look up or remove ids without a null check; it starts
        /// empty.
        /// </summary>
        private List<string> reloadingLayerIds = new List<string>();
        /// <summary>
        /// Starts as a pair of a default vertex and a null feature rather than a null tuple, so the
        /// tuple itself can be read at once. Its Item2 still has to be checked for null.
        /// </summary>
        private Tuple<Vertex3D, Feature> lastChartPointHit = new Tuple<Vertex3D, Feature>(default(Vertex3D), null);

        /// <summary>
        /// Designer component container. Like the control fields below it, it has no initializer,
        /// so it is null until assigned.
        /// </summary>
        private IContainer components;
        private RibbonControl rbnMain;
        private RibbonPage rbnPgMap;
        private RibbonPageGroup rbnGrpLayers;
        private ApplicationMenu menuApplication;
        private RibbonStatusBar rbnStatusBar;
        private DockManager dockManager;
        private DockPanel panelContainerBottom;
        private DockPanel dockPnlGps;
        private ControlContainer controlContainer4;
        private DockPanel dockPnlLayers;
        private ControlContainer dockPanel1_Container;
        private DockPanel panelContainer1;
        private DockPanel dockPnlInfo;
        private ControlContainer controlContainer1;
        private DockPanel dockPnlFeatures;
        private ControlContainer controlContainer2;
        private RibbonPage rbnPgPredefinedLayers;
        private RibbonPage rbnPgSearch;
        private RibbonPage rbnPgPrinting;
        private RibbonPage rbnPgRouting;
        private RibbonPage rbnPgAnalysis;
        private RibbonPage rbnPgEdit;
        private RibbonPage rbnPgAdmin;
        private RibbonPageGroup rbnGrpZoom;
        private RibbonPageGroup rbnGrpExtent;
        private RibbonPageGroup rbnGrpSelection;
        private RibbonPageGroup rbnGrpInfo;
        private RibbonPageGroup rbnGrpMap;
        private RibbonPageGroup rbnGrpSearch;
        private RibbonPageGroup rbnGrpGeocoding;
        private RibbonPageGroup rbnGrpPageSetup;
        private RibbonPageGroup rbnGrpPrinting;
        private RibbonPageGroup rbnGrpExport;
        private RibbonPageGroup rbnGrpRoutePoints;
        private RibbonPageGroup rbnGrpRoute;
        private RibbonPageGroup rbnGrpServiceArea;
        private RibbonPageGroup rbnGrpGpsTracking;
        private RibbonPageGroup rbnGrpAnalysisBasic;
        private RibbonPageGroup rbnGrpAnalysisValues;
        private RibbonPageGroup rbnGrpEditLayer;
        private RibbonPageGroup rbnGrpEditFeatures;
        private RibbonPageGroup rbnGrpEditConvert;
        private RibbonPageGroup rbnGrpAdminAppearance;
        private RibbonPageGroup rbnGrpAdminWms;
        private RibbonPageGroup rbnGrpAdminSqlServer;
        private BarButtonItem btnToolSettings;
        private ToolTipController toolTipMapViewer;
        private BarSubItem menuToolWindows;
        private BarSubItem menuToolHelp;
        private BarButtonItem btnToolAbout;
        private BarButtonItem btnProjectCreate;
        private BarSubItem menuProjects;
        private BarButtonItem btnProjectsSaveDb;
        private BarButtonItem btnProjectSaveAs;
        private BarButtonItem btnProjectsManager;
        private BarSubItem menuProjectsTemplates;
        private BarButtonItem btnLogout;
        private BarButtonItem btnExit;
        private BarSubItem menuOverlayAdd;
        private BarButtonItem btnOverlayAdd;
        private BarButtonItem btnSwdOverlayAdd;
        private BarButtonItem btnFileOverlayAdd;
        private BarSubItem menuLayerAdd;
        private BarButtonItem btnFileLayerAdd;
        private BarSubItem menuWmsLayerAdd;
        private BarButtonItem btnNewWmsLayerAdd;
        private BarSubItem menuDbLayerAdd;
        private BarSubItem menuSwdLayerAdd;
        private BarButtonItem btnOuLayerAdd;
        private BarButtonItem btnKogLayerAdd;
        private BarButtonItem btnSisLayerAdd;
        private BarButtonItem btnOtherSisLayerAdd;
        private BarButtonItem btnBsisGpsSwdLayerAdd;
        private BarButtonItem btnRepLayerAdd;
        private BarButtonItem btnIncLayerAdd;
        private BarButtonItem btnZoomFit;
        private BarButtonItem btnZoomIn;
        private BarButtonItem btnZoomOut;
        private BarSubItem menuExtent;
        private BarButtonItem btnExtentAdd;
        private BarButtonItem btnExtentManager;
        private BarButtonItem btnExtentCurrent;
        private BarButtonItem btnSpatialModeInvert;
        private BarButtonItem btnSelectionFeatureArea;
        private BarButtonItem btnSelectionClear;
        private BarButtonItem btnInfoFeatures;
        private BarButtonItem btnInfoFeaturesWms;
        private BarButtonItem btnInfoSumLbl;
        private BarButtonItem btnInfoDistance;
        private BarButtonItem btnCoordsCopy;
        private BarButtonItem btnMapReload;
        private BarSubItem menuMapClear;
        private BarButtonItem btnMapClear;
        private BarButtonItem btnHighlightClear;
        private BarSubItem menuMapShowHide;
        private BarCheckItem chckMapShowDimensions;
        private BarCheckItem chckMapShowScaleBar;
        private BarCheckItem chckMapShowOutdatedSIS;
        private BarCheckItem chckMapShowTooltips;
        private BarCheckItem chckMapShowUserTips;
        private BarButtonItem btnSearch;
        private BarEditItemEx edtSearchValue;
        private RepositoryItemTextEdit repoSearchValue;
        private BarButtonItem btnGeocoding;
        private RepositoryItemComboBox repoGeocodingStreet;
        private RepositoryItemTextEdit repoGeocodingNumber;
        private BarButtonItem btnPrint;
        private BarButtonItem btnPrintPreview;
        private BarButtonItem btnPrintQuick;
        private BarButtonItem btnPrintSettings;
        private BarPageMarginsButton btnPageSetupMargins;
        private BarPageOrientationButton btnPageSetupOrientation;
        private BarPageColorButton btnPageSetupColor;
        private BarButtonItem btnExportToPdf;
        private BarButtonItem btnExportToJpg;
        private BarButtonItem btnExportToPng;
        private BarButtonItem btnExportToTiff;
        private BarButtonItem btnExportToBmp;
        private BarButtonItem btnExportToGif;
        private BarButtonItem btnRouteFind;
        private BarButtonItem btnRouteClear;
        private BarButtonItem btnRouteStartPoint;
        private BarButtonItem btnRouteStopPoint;
        private BarButtonItem btnRouteMiddlePoint;
        private BarButtonItem btnRouteMiddlePointsClear;
        private BarButtonItem btnRouteRoadblockPoint;
        private BarButtonItem btnRouteRoadblocksClear;
        private BarButtonItem btnServiceAreaFind;
        private BarButtonItem btnServiceAreaClear;
        private BarEditItemEx edtServiceAreaTime;
        private RepositoryItemTimeEdit repoServiceAreaTime;
        private BarButtonItem btnGpsRoutes;
        private BarButtonItem btnAnalysisDimensions;
        private BarButtonItem btnAnalysisRelative;
        private BarButtonItem btnAnalysisStatistical;
        private BarButtonItem btnAnalysisFeatures;
        private BarButtonItem btnEditLayerCreate;
        private BarButtonItem btnEditLayerExport;
        private BarButtonItem btnEditFeatures;
        private BarButtonItem btnEditFeatureShape;
        private BarButtonItem btnEditCancel;
        private BarButtonItem btnEditAccept;
        private BarButtonItem btnEditLayerConvertToEditable;
        private BarButtonItem btnEditLayerConvertToStatic;
        private BarButtonItem btnEditLayerMerge;
        private BarButtonItem btnWmsUrlManager;
        private BarButtonItem btnDbConnectionManager;
        private BarButtonItem btnDbLayerManager;
        private BarButtonItem btnStylesManager;
        private BarStaticItem labLocationCaption;
        private BarStaticItem labLocationX;
        private BarStaticItem labLocationY;
        private BarStaticItem labZoomLevelCaption;
        private BarSubItem menuZoomLevel;
        private RepositoryItemMarqueeProgressBar repoReloadMarquee;
        private BarStaticItem labLoggedUser;
        private BarButtonItem btnHelp1;
        private BarButtonItem btnLayerTemplatesManager;
        /// <summary>
        /// The constructor's finally block sets this viewer's Visible to false. The viewer
        /// therefore ends construction hidden whether or not initialization succeeded.
        /// </summary>
        private WinformsMapEx mapViewer;
        private LayersManagerControl ctrlLayersManager;
        private FeaturesManagerControl ctrlFeaturesManager;
        private InfoControl ctrlInfo;
        private PopupMenuEx menuMapViewer;
        private ImageCollection imgsTree;
        private DockPanel dockPnlSis;
        private ControlContainer controlContainer5;
        private FeaturesGridControl ctrlSisFeatures;
        private FeaturesGridControl ctrlGpsFeatures;
        private BarEditItemEx edtSearchCondition;
        private RepositoryItemSimpleLookUpEdit repoSearchCondition;
        private PopupMenu menuGpsFeaturesAuxItems;
        private ShapeKindBarDropDownButton btnSelection;
        private SpatialModeBarDropDownButton btnSpatialMode;
        private RibbonPageGroup rbnGrpCoords;
        private ShapeKindBarDropDownButton btnEditAdd;
        private ShapeKindBarDropDownButton btnEditRemove;
        private BarButtonItem btnCoordsShow;
        private BarButtonItem btnTelephoneCoordsShow;
        private BarButtonItem btnSearchAdvanced;
        private BarButtonItem btnGeocodingAdvanced;
        private BoundBarDropDownButton btnIncNearestSis;
        private BoundBarDropDownButton btnIncSis;
        private BoundBarDropDownButton btnOuSis;
        private BarButtonItem btnCenterMap;
        private BarButtonItem btnShowAddress;
        private BarButtonItem btnShowInGoogleMaps;
        private BarSubItem menuRoute;
        private BarButtonItem btnGpsFeatureRefresh;
        private BarButtonItem btnGpsFeatureNavigateTo;
        private BarCheckItem btnGpsFeatureFollow;
        private BoundBarSubItem menuGpsFeatureRefreshInterval;
        private BarButtonItem btnObvetorWmsLayerAdd;
        private MarqueeProgressBarControl barMarquee;
        private BarCheckItem chckMapShowLegend;
        private BarButtonItem btnToolWindowsReset;
        private RepositoryItemComboBox repoGeocodingLocality;
        private RepositoryItemComboBox repoGeocodingMunicipality;
        private BarButtonItem btnChainage;
        private RibbonPageGroup rbnGrpChainage;
        private BarEditItemEx edtChainageRoad;
        private RepositoryItemTextEdit repoChainageRoad;
        private BarEditItemEx edtChainageDistance;
        private RepositoryItemSpinEdit repoChainageDistance;
        private BarEditItemEx edtChainageKind;
        private RepositoryItemSimpleLookUpEdit repoChainageKind;
        private RibbonPageGroup rbnGrpForest;
        private BarEditItemEx edtForestDistrict;
        private RepositoryItemTextEdit repoForestDistrict;
        private BarEditItemEx edtForestAddress;
        private RepositoryItemTextEdit repoForestAddress;
        private RepositoryItemCheckEdit repoForestUseOuDistrict;
        private BarButtonItem btnForest;
        private BarCheckItem edtForestUseOuDistrict;
        private SlidingPanel pnlObvetorWmsLayers;
        private BarEditItemEx edtGeocodingAddress;
        private RepositoryItemTextEdit repoGeocodingAddress;
        private BarSubItem menuRouteKind;
        private BarCheckItem edtPspIsochrone;
        private BarButtonItem btnServiceAreaSave;
        private DockPanel dockPnlChart;
        private ControlContainer controlContainer3;
        private ChartControl chartControlAltitude;

        /// <summary>
        /// Construction never lets an exception escape. A failing step is logged, the remaining
        /// steps are skipped, and the caller still gets a form instance.
        /// </summary>
        public MapMainForm()
        {
            try
            {
                // Goes through the Initializing property, which sets Enabled to false, so the form
                // and its child controls reject input from here on. Nothing in this constructor
                // sets Initializing back to false.
                Initializing = true;
                // This is read before any GUI setup, so the later initialization steps can already
                // see the Shift state.
                interactiveLoading = KeyboardApi.IsKeyDown(Keys.LShiftKey);
                // The order of these steps matters. The framework comes first. The designer
                // controls exist only after InitializeComponent, so the GUI and map viewer setup
                // must follow it. Map settings are applied last, once the viewer has been
                // configured. Moving a step earlier can leave it working on controls that are
                // still null.
                InitializeFramework();
                InitializeComponent();
                InitializeGui();
                InitializeMapViewer();
                InitializeMapSettings();
            }
            catch (Exception x)
            {
                // The exception is logged and swallowed rather than rethrown. A failure in, for
                // example, InitializeGui means InitializeMapViewer and InitializeMapSettings never
                // run.
                CoreFramework.Logger.Error(x);
            }
            finally
            {
                // Runs on both the success and the failure path, so the viewer is hidden after
                // construction in either case.
                mapViewer.Visible = false;
            }
        }

        #region Properties

        /// <summary>
        /// Has no backing field of its own; it is simply the inverse of Enabled. Reading it returns
        /// true whenever the form is disabled for any reason, not only during construction.
        /// </summary>
        bool Initializing
        {
            get => !Enabled;
            // Setting true sets Enabled to false, and in WinForms that also makes every child
            // control act disabled. Setting false re-enables them.
            set => Enabled = !value;
        }

        /// <summary>
        /// Explicit interface implementation, so the ribbon is reachable only through an
        /// IMainGeoForm reference, not through a MapMainForm variable.
        /// </summary>
        RibbonControl IMainGeoForm.RibbonControl => rbnMain;

        /// <summary>
        /// Also an explicit implementation: callers must hold the form as IMainGeoForm to get the
        /// dock manager.
        /// </summary>
        DockManager IMainGeoForm.DockManager => dockManager;

        #endregion
    }
}
