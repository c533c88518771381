/*
 * Maps GeoFrame types to integer form types and builds the matching forms, adding SWD settings
 * pages and the data shown in the about window. A static dictionary, filled once in the type
 * initializer, drives GetMapFormType. GetFormCore uses that lookup to ask OpenWindowsManager for a
 * GalneniaGeoForm that wraps a newly created frame. The layer and map settings overrides let the
 * base class add its pages first and then append an SWD group. For the about frame, the factory
 * keeps the form in a field and answers the frame's reload requests. On Oracle it also subscribes
 * to XACC system frames to fill the users tab, and removes that wiring when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Obvetor.Geo.Common;
using Obvetor.DBAccess.Implementation;
using static Obvetor.ObraTix.Framework;
using Obvetor.XACCv3;
using Obvetor.XACCv3.Frames;
using static Obvetor.XACCv3.Frames.XSystemFrame;

using Obvetor.MapaSTv3.Gui;
using Obvetor.MapaSTv3.Gui.Properties;
using Obvetor.MapaSTv3.Gui.Controls.Map.Config;
using Obvetor.MapaSTv3.Gui.Frames.About;
using Obvetor.MapaSTv3.Gui.Frames.Settings;
using Obvetor.MapaSTv3.Gui.Frames.Web;
using Obvetor.MapaSTv3.Gui.Frames.WMS;
using Obvetor.MapaSTv3.Gui.Frames.Common;
using Obvetor.MapaSTv3.Gui.Frames.Data;
using Obvetor.MapaSTv3.Gui.Frames.Drawing;
using Obvetor.MapaSTv3.Gui.Frames.Drawing.Styles;
using Obvetor.MapaSTv3.Gui.Frames.Layers;
using Obvetor.MapaSTv3.Gui.Frames.Extent;
using Obvetor.MapaSTv3.Gui.Frames.Geocoding;
using Obvetor.MapaSTv3.Gui.Frames.MapProject;
using Obvetor.MapaSTv3.Gui.Frames.Printing;
using Obvetor.MapaSTv3.Gui.Frames.Search;
using Obvetor.MapaSTv3.Gui.Frames.Analysis;
using Obvetor.MapaSTv3.Gui.Frames.Settings.Common;
using Obvetor.MapaSTv3.Gui.Frames.Settings.Manager;
using Obvetor.MapaSTv3.Gui.Frames.Settings.Pages;

using Obvetor.MapaSTv3.Core;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Sources;
using Obvetor.MapaSTv3.Core.Sources.Filters;
using Obvetor.MapaSTv3.Core.Sources.Filters.Sections;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Configuration.Global;
using Obvetor.XACCv3.Utils.Serialization;

namespace Obvetor.MapaSTv3.Gui.Forms
{
    /// <summary>
    /// Form factory that turns a frame type into a concrete form. It also extends the base settings
    /// forms and the about form with SWD and XACC details.
    /// </summary>
    public class GalneniaGeoFormFactory : GeoFormFactory
    {
        /// <summary>
        /// Keyed by the exact frame type, so lookups do not follow inheritance: a subclass of a
        /// mapped frame is not found unless it has its own entry. Dictionary.Add throws on a
        /// duplicate key, so each frame type may appear only once.
        /// </summary>
        private static Dictionary<Type, int> frameTypeToFormType;

        /// <summary>
        /// The runtime calls this once, before the class is first used. If any Add here throws, for
        /// example on a duplicate frame type, the type initializer fails and every later use of the
        /// class throws TypeInitializationException.
        /// </summary>
        static GalneniaGeoFormFactory()
        {
            frameTypeToFormType = new Dictionary<Type, int>();

            frameTypeToFormType.Add(typeof(AppAboutFrame), GalneniaGeoFormType.MapAboutForm);
            frameTypeToFormType.Add(typeof(CoordsFrame), GalneniaGeoFormType.CoordsForm);
            frameTypeToFormType.Add(typeof(TelephoneCoordsFrame), GalneniaGeoFormType.TelephoneCoordsForm);

            frameTypeToFormType.Add(typeof(ExtentEditFrame), GalneniaGeoFormType.ExtentEditForm);
            frameTypeToFormType.Add(typeof(ExtentManagerFrame), GalneniaGeoFormType.ExtentManagerForm);

            frameTypeToFormType.Add(typeof(PageSetupFrame), GalneniaGeoFormType.PageSetupForm);
            frameTypeToFormType.Add(typeof(PrintSetupFrame), GalneniaGeoFormType.PrintSetupForm);

            frameTypeToFormType.Add(typeof(GeoPenEditFrame), GalneniaGeoFormType.GeoPenEditForm);
            frameTypeToFormType.Add(typeof(GeoBrushEditFrame), GalneniaGeoFormType.GeoBrushEditForm);
            frameTypeToFormType.Add(typeof(GeoFontEditFrame), GalneniaGeoFormType.GeoFontEditForm);
            
            frameTypeToFormType.Add(typeof(PointStyleEditFrame), GalneniaGeoFormType.PointStyleEditForm);
            frameTypeToFormType.Add(typeof(LineStyleEditFrame), GalneniaGeoFormType.LineStyleEditForm);
            frameTypeToFormType.Add(typeof(AreaStyleEditFrame), GalneniaGeoFormType.AreaStyleEditForm);
            frameTypeToFormType.Add(typeof(TextStyleEditFrame), GalneniaGeoFormType.TextStyleEditForm);
            frameTypeToFormType.Add(typeof(TextStyleColumnsEditFrame), GalneniaGeoFormType.TextStyleColumnsEditForm);
            frameTypeToFormType.Add(typeof(ValueStyleEditFrame), GalneniaGeoFormType.ValueStyleEditForm);
            frameTypeToFormType.Add(typeof(CellPointStyleEditFrame), GalneniaGeoFormType.CellPointStyleEditForm);
            frameTypeToFormType.Add(typeof(DirectionPointStyleEditFrame), GalneniaGeoFormType.DirectionPointStyleEditForm);
            frameTypeToFormType.Add(typeof(DrivePointStyleEditFrame), GalneniaGeoFormType.DrivePointStyleEditForm);

            frameTypeToFormType.Add(typeof(StylesManagerFrame), GalneniaGeoFormType.StylesManagerForm);

            frameTypeToFormType.Add(typeof(FeaturesSearchFrame), GalneniaGeoFormType.FeaturesSearchForm);

            frameTypeToFormType.Add(typeof(GeocodingFrame), GalneniaGeoFormType.GeocodingForm);
            frameTypeToFormType.Add(typeof(GalneniaGeocodingFrame), GalneniaGeoFormType.GalneniaGeocodingForm);

            frameTypeToFormType.Add(typeof(DimensionsAnalysisFrame), GalneniaGeoFormType.DimensionsAnalysisForm);
            frameTypeToFormType.Add(typeof(RelativeAnalysisFrame), GalneniaGeoFormType.RelativeAnalysisForm);
            frameTypeToFormType.Add(typeof(StatisticalAnalysisFrame), GalneniaGeoFormType.StatisticalAnalysisForm);

            frameTypeToFormType.Add(typeof(FeatureLayerColumnValuesFrame), GalneniaGeoFormType.FeatureLayerColumnValuesForm);
            frameTypeToFormType.Add(typeof(FeatureLayerColumnValuesFrameN), GalneniaGeoFormType.FeatureLayerColumnValuesFormN);
            frameTypeToFormType.Add(typeof(FeatureSourceColumnMappingFrame), GalneniaGeoFormType.FeatureSourceColumnMappingForm);
            frameTypeToFormType.Add(typeof(LayerSelectionFrame), GalneniaGeoFormType.LayerSelectionForm);
            frameTypeToFormType.Add(typeof(LayerProcessReportFrame), GalneniaGeoFormType.LayerProcessReportForm);
            frameTypeToFormType.Add(typeof(LayerTemplateEditFrame), GalneniaGeoFormType.LayerTemplateEditForm);
            frameTypeToFormType.Add(typeof(LayerTemplatesManagerFrame), GalneniaGeoFormType.LayerTemplatesManagerForm);

            frameTypeToFormType.Add(typeof(MapProjectEditFrame), GalneniaGeoFormType.MapProjectEditForm);
            frameTypeToFormType.Add(typeof(MapProjectsManagerFrame), GalneniaGeoFormType.MapProjectsManagerForm);

            frameTypeToFormType.Add(typeof(WmsUrlEditFrame), GalneniaGeoFormType.UrlEditForm);

            frameTypeToFormType.Add(typeof(UrlManagerFrame), GalneniaGeoFormType.UrlManagerForm);

            frameTypeToFormType.Add(typeof(DbLayerSelectionFrame), GalneniaGeoFormType.DbLayerSelectionForm);
            frameTypeToFormType.Add(typeof(DbConnectionEditFrame), GalneniaGeoFormType.DbConnectionEditForm);
            frameTypeToFormType.Add(typeof(DbConnectionManagerFrame), GalneniaGeoFormType.DbConnectionManagerForm);
            frameTypeToFormType.Add(typeof(DbLayerEditFrame), GalneniaGeoFormType.DbLayerEditForm);
            frameTypeToFormType.Add(typeof(DbLayerManagerFrame), GalneniaGeoFormType.DbLayerManagerForm);
            
            frameTypeToFormType.Add(typeof(SettingsBrowserFrame), GalneniaGeoFormType.SettingsBrowserForm);

            frameTypeToFormType.Add(typeof(RasterLayerPreviewFrame), GalneniaGeoFormType.RasterLayerPreviewForm);
        }

        /// <summary>
        /// Looks up the form type for TFrame. For example, GetMapFormType&lt;CoordsFrame&gt;()
        /// returns GalneniaGeoFormType.CoordsForm. An unmapped frame type throws
        /// NotSupportedException, whose message carries the frame's full type name.
        /// </summary>
        public static int GetMapFormType<TFrame>() where TFrame : GeoFrame
        {
            Type frameType = typeof(TFrame);
            if (!frameTypeToFormType.ContainsKey(frameType))
            {
                throw new NotSupportedException(String.Format("Brak wsparcia dla formy typu: {0}", frameType.ToString()));
            }
            return frameTypeToFormType[frameType];
        }

        protected override IGeoForm<TFrame> GetFormCore<TFrame>()
        {
            // Activator.CreateInstance<TFrame> needs a public parameterless constructor and
            // otherwise throws MissingMethodException. The frame is built before the form-type
            // lookup, so an unmapped frame type is still constructed before GetMapFormType throws.
            TFrame frameInstance = Activator.CreateInstance<TFrame>();

            // The mapped form type and the new frame, inside an object array, are handed to
            // CreateForm. The frame never reaches the form except through that array.
            GalneniaGeoForm<TFrame> form = OpenWindowsManager.CreateForm<GalneniaGeoForm<TFrame>>(GetMapFormType<TFrame>(), new Object[] { frameInstance });

            // The check uses the instance's runtime type, so a subclass of AppAboutFrame also gets
            // the about wiring.
            if (frameInstance is AppAboutFrame)
            {
                // The detour through Object is needed because C# does not allow a direct
                // conversion from GalneniaGeoForm<TFrame> to IGeoForm<AppAboutFrame> while TFrame
                // is open. The as operator yields null if the form does not implement that
                // interface.
                InitializeAppAboutForm((Object)form as IGeoForm<AppAboutFrame>);
            }

            return form;
        }

        /// <summary>
        /// The base pages are added first, so the SWD group always comes after the groups created
        /// by the base class.
        /// </summary>
        protected override void InitializeLayerSettingsForm(IGeoForm<SettingsBrowserFrame> settingsForm, LayerWrp layer, GuiMode guiMode)
        {
            base.InitializeLayerSettingsForm(settingsForm, layer, guiMode);

            // The as cast gives null for every other layer type, and such layers keep only the
            // base pages.
            SwdFeatureLayerWrp swdLayer = layer as SwdFeatureLayerWrp;
            // The SWD pages are added only for layers whose filter runs in Filter mode. Other
            // layers keep just the base pages.
            if (swdLayer != null && swdLayer.FeatureSource.Filter.Mode == SwdFilterMode.Filter)
            {
                SettingsPageGroup swdGroup = new SettingsPageGroup() { Caption = "SWD", Glyph = Resources.Firetruck_32 };
                settingsForm.Frame.PagesManager.Groups.Add(swdGroup);

                swdGroup.Pages.Add(new SwdFeatureLayerGeneralSettingsPage(swdLayer) { Caption = "Podstawowe", Glyph = Resources.Settings_16 });

                // Each filter-section kind is tested on its own. A page appears at most once per
                // kind, however many sections of that kind exist. The pages always follow the same
                // order: general, then incidents, reports, forces, units and KOG.
                if (swdLayer.FeatureSource.Filter.FilterSections.Any(item => item is IncFilterSection))
                {
                    swdGroup.Pages.Add(new GalneniaIncFilterSectionSettingsPage(swdLayer) { Caption = "Zdarzenia", Glyph = Resources.Emergency_16 });
                }

                if (swdLayer.FeatureSource.Filter.FilterSections.Any(item => item is RepFilterSection))
                {
                    swdGroup.Pages.Add(new GalneniaRepFilterSectionSettingsPage(swdLayer) { Caption = "Meldunki", Glyph = Resources.ReportPencil_16 });
                }

                if (swdLayer.FeatureSource.Filter.FilterSections.Any(item => item is SisFilterSection))
                {
                    swdGroup.Pages.Add(new GalneniaSisFilterSectionSettingsPage(swdLayer) { Caption = "Siły i środki", Glyph = Resources.FireExtinguisher_16 });
                }

                if (swdLayer.FeatureSource.Filter.FilterSections.Any(item => item is OuFilterSection))
                {
                    swdGroup.Pages.Add(new GalneniaOuFilterSectionSettingsPage(swdLayer) { Caption = "Jednostki", Glyph = Resources.Building_16 });
                }

                if (swdLayer.FeatureSource.Filter.FilterSections.Any(item => item is KogFilterSection))
                {
                    GalneniaKogFilterSectionSettingsPage kogPage = new GalneniaKogFilterSectionSettingsPage(swdLayer) { Caption = "KOG", Glyph = Resources.MarkerRed_16 };
                    // The flag filter on the KOG page is shown only when the database provider is
                    // Oracle. On any other provider the page is still added, without that filter.
                    kogPage.FlagFilterVisible = FactoryProvider.DBProviderKind == ObvetorDBProviderKind.Oracle;

                    swdGroup.Pages.Add(kogPage);
                }
            }
        }

        /// <summary>
        /// Builds the map settings form. The base pages come first, and then, outside Mini mode,
        /// one SWD group with a single general page bound to mapConfig.
        /// </summary>
        protected override void InitializeMapSettingsForm(IGeoForm<SettingsBrowserFrame> settingsForm, MapConfig mapConfig, GuiMode guiMode)
        {
            base.InitializeMapSettingsForm(settingsForm, mapConfig, guiMode);

            // In Mini mode there is no SWD group. The map gets only the base settings pages.
            if (guiMode != GuiMode.Mini)
            {
                SettingsPageGroup swdGroup = new SettingsPageGroup() { Caption = "SWD", Glyph = Resources.Firetruck_32 };
                settingsForm.Frame.PagesManager.Groups.Add(swdGroup);

                swdGroup.Pages.Add(new MapSwdSettingsPage(mapConfig) { Caption = "Podstawowe", Glyph = Resources.Settings_16 });
            }
        }

        #region Obsługa about

        /// <summary>
        /// The about form most recently set up by InitializeAppAboutForm. The reload, close and
        /// XACC handlers below all read this one field, so they always act on that form.
        /// </summary>
        private IGeoForm<AppAboutFrame> aboutForm;

        /// <summary>
        /// Stores the form and attaches the reload and close handlers. On Oracle it also shows the
        /// users tab and asks XACC for the user list. The subscription is registered before the ask
        /// is sent, so a reply delivered to subscribers cannot arrive before the handler exists.
        /// </summary>
        protected void InitializeAppAboutForm(IGeoForm<AppAboutFrame> aboutForm)
        {
            this.aboutForm = aboutForm;

            this.aboutForm.Frame.ReloadDetailsRequest += new AppDetailsReloadEventHandler(AppAboutFrame_ReloadDetailsRequest);
            aboutForm.FormClosed += new FormClosedEventHandler(AppAboutForm_FormClosed);

            if (FactoryProvider.DBProviderKind == ObvetorDBProviderKind.Oracle)
            {
                aboutForm.Frame.TabUsersVisible = true;

                ObraTix.Framework.XACC.AddSubscription(XCommandClass.CommandSystem, XACC_ProcessSystemFrame);
                ObraTix.Framework.XACC.SendUserListAsk();
            }
        }

        /// <summary>
        /// Turns a client type into a display label. Any value not listed in the switch, including
        /// enum members added later, falls through to the "Nieznana" label.
        /// </summary>
        private String FormatClientType(XClientType clientType)
        {
            switch (clientType)
            {
                case XClientType.AvluServer:
                    return "Serwer AVLU";
                case XClientType.SmsServer:
                    return "Serwer SMS";
                case XClientType.KickerServer:
                    return "Serwer Kicker";
                case XClientType.KwapiServer:
                    return "Serwer KW API";
                case XClientType.TapiServer:
                    return "Serwer TAPI";
                case XClientType.ProviderACC:
                    return "SWD-ST";
                case XClientType.ProviderData:
                    return "Zestawienia-ST";
                case XClientType.ProviderMap:
                    return "Mapa-ST";
            }

            return "Nieznana";
        }

        /// <summary>
        /// Refills the part of the about frame named by DetailsKind. Each branch clears its list
        /// first, so repeated reloads replace rows rather than piling them up. Detail kinds not
        /// handled here leave the frame unchanged.
        /// </summary>
        private void AppAboutFrame_ReloadDetailsRequest(object sender, AppDetailsReloadEventArgs args)
        {
            AppAboutFrame frame = sender as AppAboutFrame;

            switch (args.DetailsKind)
            {
                case AppDetailsKind.Parameters:
                    frame.Parameters.Clear();
                    frame.Parameters.Add(new ParameterGridRow("Wersja", Application.ProductVersion));
                    frame.Parameters.Add(new ParameterGridRow("XACS", ObraTix.Framework.XACC.RemoteAddress + ":" + ObraTix.Framework.XACC.RemotePort));
                    frame.Parameters.Add(new ParameterGridRow("IDProd", DBProd.ToString()));

                    // The business time is read once. The displayed time and the clock offset
                    // below are both computed from this same value.
                    DateTime systemDate = GetBusinessTime();

                    // Formatted as day-month-year with a 24-hour clock.
                    frame.Parameters.Add(new ParameterGridRow("Czas systemu", systemDate.ToString("dd-MM-yyyy HH:mm:ss")));
                    // System time minus local time, in whole seconds. The int cast truncates
                    // toward zero. For example, system 12:00:05 against local 12:00:02.7 gives 2.3
                    // s and shows "2s". A local clock 2.7 s ahead shows "-2s".
                    frame.Parameters.Add(new ParameterGridRow("Przesunięcie zegara lokalnego", ((int)(systemDate - DateTime.Now).TotalSeconds).ToString() + "s"));

                    frame.Parameters.Add(new ParameterGridRow("Baza danych", FactoryProvider.DBIpAddress + ":" + FactoryProvider.DBPort));
                    frame.Parameters.Add(new ParameterGridRow("Wersja bazy danych", FactoryProvider.DBProviderKind.ToString() + " " + FactoryProvider.DBName));
                    frame.Parameters.Add(new ParameterGridRow("Plik bazy danych", FactoryProvider.DBPath));
                    break;
                case AppDetailsKind.Modules:
                    frame.Modules.Clear();

                    // Enumeration value 0 is skipped. Every other MapModule member becomes one
                    // row, flagged by whether the logged-in user holds a certificate for it.
                    foreach (var moduleWrp in EnumWrapper<MapModule>.GetListByEnum().Where(item => item.Enumeration != 0))
                    {
                        bool hasCertificate = CoreFramework.LoggedUser.HasCertificate(moduleWrp.Enumeration);
                        frame.Modules.Add(new ModuleGridRow(moduleWrp.Name, hasCertificate));
                    }
                    break;
            }
        }

        /// <summary>
        /// Undoes the wiring from InitializeAppAboutForm so the closed form and its frame no longer
        /// get callbacks. The removal works with new delegate instances because C# compares
        /// delegates by target and method. The XACC subscription is removed whether or not the
        /// Oracle branch added it.
        /// </summary>
        private void AppAboutForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            aboutForm.Frame.ReloadDetailsRequest -= new AppDetailsReloadEventHandler(AppAboutFrame_ReloadDetailsRequest);
            aboutForm.FormClosed -= new FormClosedEventHandler(AppAboutForm_FormClosed);

            ObraTix.Framework.XACC.RemoveSubscription(XCommandClass.CommandSystem, XACC_ProcessSystemFrame);
        }

        /// <summary>
        /// Called for XACC frames of the system command class while the about form is open. Only
        /// frames with command number 4 are handled. Their payload is read as XSystemData, and the
        /// users grid is cleared and refilled with one row per client in ClientList, in list order.
        /// </summary>
        private void XACC_ProcessSystemFrame(Object sender, FrameDataEventArgs eventArgs)
        {
            if (eventArgs.FrameData.CommandNumber == 4)
            {
                XSystemData resp = eventArgs.FrameData as XSystemData;

                aboutForm.Frame.Users.Clear();

                for (int i = 0; i < resp.ClientList.Count; i++)
                {
                    XSystemData.XSystemDataClient client = resp.ClientList[i];

                    UserGridRow user = new UserGridRow();
                    user.Name = client.ClientUsername;
                    user.IPAddress = client.SenderIPAddress;
                    // The client type is shown through FormatClientType, so an unknown type still
                    // gets a label instead of failing.
                    user.Application = FormatClientType(client.ClientType);
                    user.ApplicationVersion = client.SenderAdditionalInfo;

                    aboutForm.Frame.Users.Add(user);
                }
            }
        }

        #endregion
    }
}
