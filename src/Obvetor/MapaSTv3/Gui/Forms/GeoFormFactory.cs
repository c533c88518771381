/*
 * Builds forms that host a GeoFrame, and fills settings browser forms with grouped pages for a
 * layer, an overlay or the map configuration. GetForm hands creation to the abstract GetFormCore
 * and titles the form from its frame's caption. GetSettingsForm calls GetForm, picks one of three
 * virtual initializers by the target's runtime type, then replaces the title with a Polish
 * caption. Each initializer creates SettingsPageGroup objects, adds them to the frame's
 * PagesManager and fills them with pages bound to the target. Which pages appear depends on
 * GuiMode, the logged user's module certificates and whether left Control is held.
 */
using System;
using System.Windows.Forms;
using Obvetor.MapaSTv3.Gui.Frames.Common;
using Obvetor.MapaSTv3.Gui.Frames.Settings;
using Obvetor.MapaSTv3.Gui.Frames.Settings.Pages;
using Obvetor.MapaSTv3.Gui.Frames.Settings.Manager;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Overlays;
using Obvetor.MapaSTv3.Core.Configuration.Global;
using Obvetor.MapaSTv3.Gui.Controls.Map.Config;
using Obvetor.MapaSTv3.Gui.Properties;
using Obvetor.MapaSTv3.Core.Sources;
using ThinkGeo.MapSuite.Core;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.Geo.Gui.WinApi;

namespace Obvetor.MapaSTv3.Gui.Forms
{
    /// <summary>
    /// Subclasses supply the concrete form through GetFormCore and may override the initializers to
    /// change which pages a settings form gets.
    /// </summary>
    public abstract class GeoFormFactory : IGeoFormFactory
    {
        #region Interface members

        #region IGeoFormFactory members

        public IGeoForm<FrameType> GetForm<FrameType>() where FrameType : GeoFrame
        {
            // GetFormCore must return a form whose Frame is set, since its Caption is read on the
            // next line.
            IGeoForm<FrameType> form = GetFormCore<FrameType>();
            // This gives every form a default title; GetSettingsForm overwrites it for the three
            // target kinds it recognises.
            form.Text = form.Frame.Caption;
            return form;
        }

        /// <summary>
        /// A null targetObject throws on GetType before any branch runs. A target of any other type
        /// gets a form with no pages, keeping the frame caption as its title.
        /// </summary>
        public IGeoForm<SettingsBrowserFrame> GetSettingsForm(object targetObject, GuiMode guiMode, RectangleShape currentExtent) 
        {
            IGeoForm<SettingsBrowserFrame> settingsForm = GetForm<SettingsBrowserFrame>();

            // Removes every "Wrp" from the runtime type name for the title, e.g. FeatureLayerWrp
            // becomes "FeatureLayer" and WmsRasterLayerWrp becomes "WmsRasterLayer".
            string ptname = targetObject.GetType().Name.Replace("Wrp", string.Empty);

            if (targetObject is LayerWrp)
            {
                LayerWrp layer = targetObject as LayerWrp;
                InitializeLayerSettingsForm(settingsForm, layer, guiMode);
                settingsForm.Text = string.Format("Ustawienia warstwy: {0} ({1})", layer.Name, ptname);
            }
            else if (targetObject is OverlayWrp)
            {
                OverlayWrp overlay = targetObject as OverlayWrp;
                InitializeOverlaySettingsForm(settingsForm, overlay, guiMode, currentExtent);
                settingsForm.Text = string.Format("Ustawienia powłoki: {0} ({1})", overlay.Name, ptname);
            }
            else if (targetObject is MapConfig)
            {
                InitializeMapSettingsForm(settingsForm, targetObject as MapConfig, guiMode);
                settingsForm.Text = "Ustawienia mapy";
            }

            return settingsForm;
        }

        #endregion

        #endregion

        #region Overridable methods

        protected virtual void InitializeLayerSettingsForm(IGeoForm<SettingsBrowserFrame> settingsForm, LayerWrp layer, GuiMode guiMode)
        {
            // Apply is enabled only when the layer belongs to an overlay; a detached layer gets a
            // form without Apply.
            settingsForm.Frame.ApplyEnabled = layer.Overlay != null;

            // Pages are added only in the advanced mode, so other modes get a layer form with no
            // pages.
            if (layer is FeatureLayerWrp && guiMode == GuiMode.Advanced)
            {
                FeatureLayerWrp fl = layer as FeatureLayerWrp;
                do
                {
                    bool tilecacheon = fl.Overlay != null ? fl.Overlay.TileCacheEnabled : false;

                    SettingsPageGroup grp = new SettingsPageGroup() { Caption = "Ogólne", Glyph = Resources.Gears_32 };

                    // The group is registered with the manager first and filled afterwards, so
                    // pages added later still land in a listed group.
                    settingsForm.Frame.PagesManager.Groups.Add(grp);

                    grp.Pages.Add(new FeatureLayerGeneralSettingsPage(fl) { Caption = "Podstawowe", Glyph = Resources.Settings_16 });
                    grp.Pages.Add(new FeatureLayerInfoSettingsPage(fl) { Caption = "Informacje", Glyph = Resources.Information_16 });
                    grp.Pages.Add(new FeatureLayerToolTipsSettingsPage(fl) { Caption = "Podpowiedzi", Glyph = Resources.Balloon_16 });
                    if (layer is RichFeatureLayerWrp)
                    {
                        RichFeatureLayerWrp rfl = layer as RichFeatureLayerWrp;

                        // The address page needs both a RichFeatureLayerWrp and the Geocoding
                        // certificate; otherwise the "Ogólne" group holds three or four pages.
                        if (CoreFramework.LoggedUser.HasCertificate(MapModule.Geocoding))
                        {
                            grp.Pages.Add(new FeatureLayerGeocodingSettingsPage(rfl) { Caption = "Adresy", Glyph = Resources.Address_16 });
                        }
                    }
                    // The projection page is added only if left Control is reported down at the
                    // moment the form is built, not while it is open.
                    if (KeyboardApi.IsKeyDown(Keys.LControlKey))
                        grp.Pages.Add(new FeatureLayerProjectionSettingsPage(fl) { Caption = "Projekcja", Glyph = Resources.Design_16 });

                    grp = new SettingsPageGroup() { Caption = "Wygląd", Glyph = Resources.Appearance_32 };

                    settingsForm.Frame.PagesManager.Groups.Add(grp);

                    grp.Pages.Add(new FeatureLayerAppearanceSettingsPage(fl) { Caption = "Podstawowe", Glyph = Resources.Settings_16 });

                } while(false);
            }
            // This check is separate from the feature layer branch, so a layer is tested against
            // both types in turn.
            if (layer is RasterLayerWrp && guiMode == GuiMode.Advanced)
            {
                RasterLayerWrp rl = layer as RasterLayerWrp;
                do
                {
                    bool tilecacheon = rl.Overlay != null ? rl.Overlay.TileCacheEnabled : false;

                    SettingsPageGroup grp = new SettingsPageGroup() { Caption = "Ogólne", Glyph = Resources.Gears_32 };

                    settingsForm.Frame.PagesManager.Groups.Add(grp);

                    grp.Pages.Add(new RasterLayerGeneralSettingsPage(rl) { Caption = "Podstawowe", Glyph = Resources.Settings_16 });

                    // The WMS client is tested before any page is chosen, so a WMS layer without a
                    // client gets only the general raster page.
                    if (layer is WmsRasterLayerWrp && (layer as WmsRasterLayerWrp).RasterSource.WmsClient != null)
                    {
                        WmsRasterLayerWrp wrl = layer as WmsRasterLayerWrp;

                        // The Miderio page needs the ObvetorWms certificate and a URL config whose
                        // Id matches the global Obvetor WMS entry. If either fails, the plain WMS
                        // page is used when the user holds the Wms certificate; with neither
                        // certificate no extra page is added.
                        if (CoreFramework.LoggedUser.HasCertificate(MapModule.ObvetorWms) &&
                            wrl.RasterSource.WmsClient.WebMapService.UrlConfig.Id == UrlsGlobalConfigEntry.ObvetorWmsConfig.Id)
                            grp.Pages.Add(new ObvetorWmsRasterLayerSettingsPage(wrl) { Caption = "Serwer Miderio", Glyph = Resources.ObvetorLogo_16 });
                        else if (CoreFramework.LoggedUser.HasCertificate(MapModule.Wms))
                            grp.Pages.Add(new WmsRasterLayerSettingsPage(wrl) { Caption = "WMS" });
                    }
 
                    grp = new SettingsPageGroup() { Caption = "Wygląd", Glyph = Resources.Appearance_32 };

                    settingsForm.Frame.PagesManager.Groups.Add(grp);

                    grp.Pages.Add(new RasterLayerAppearanceSettingsPage(rl) { Caption = "Podstawowe", Glyph = Resources.Settings_16 });

                } while (false);
            
            }
        }

        /// <summary>
        /// Only LayerOverlayWrp targets get pages; any other overlay gets an empty browser. The
        /// current extent is passed to the general page.
        /// </summary>
        protected virtual void InitializeOverlaySettingsForm(IGeoForm<SettingsBrowserFrame> settingsForm, OverlayWrp overlay, 
            GuiMode guiMode, RectangleShape currentExtent)
        {
            if (overlay is LayerOverlayWrp)
            {

                SettingsPageGroup grp = new SettingsPageGroup() { Caption = "Ogólne", Glyph = Resources.Gears_32 };

                settingsForm.Frame.PagesManager.Groups.Add(grp);

                grp.Pages.Add(new OverlayGeneralSettingsPage(overlay, currentExtent) { 
                    Caption = "Podstawowe", Glyph = Resources.Settings_16 });
            }
        }

        /// <summary>
        /// Outside Mini mode, "Ogólne" gets four to six pages, depending on the routing certificate
        /// and left Control, and "Wygląd" gets five. "GUI" gets three pages in every mode.
        /// </summary>
        protected virtual void InitializeMapSettingsForm(IGeoForm<SettingsBrowserFrame> settingsForm, MapConfig mapConfig, 
            GuiMode guiMode)
        {
            // One variable holds each group in turn. Each new group is added to the manager before
            // pages go into it, so reassigning grp does not lose earlier groups.
            SettingsPageGroup grp = null;

            grp = new SettingsPageGroup() { Caption = "Ogólne", Glyph = Resources.Gears_32 };

            settingsForm.Frame.PagesManager.Groups.Add(grp);

            grp.Pages.Add(new MapGeneralSettingsPage(mapConfig) { Caption = "Podstawowe", Glyph = Resources.Settings_16 });
            // Mini mode shows just the basic and proxy pages in "Ogólne" and has no "Wygląd"
            // group; the GUI group below is added in every mode.
            if (guiMode != GuiMode.Mini)
            {
                grp.Pages.Add(new MapCoordinatesSettingsPage(mapConfig) { Caption = "Współrzędne", Glyph = Resources.Target_16 });
                grp.Pages.Add(new MapToolTipsSettingsPage(mapConfig) { Caption = "Podpowiedzi", Glyph = Resources.Balloon_16 });
                // The routing module gives the route page.
                if (CoreFramework.LoggedUser.HasCertificate(MapModule.Routing))
                    grp.Pages.Add(new MapRoutingSettingsPage(mapConfig) { Caption = "Trasa", Glyph = Resources.Route_16 });
                // The proxy page is bound to the user's global proxy configuration, not to
                // mapConfig, so its edits are not tied to this map.
                grp.Pages.Add(new MapProxySettingsPage(CoreFramework.UserConfig.ProxyEntry.Config) { Caption = "Proxy", Glyph = Resources.GlobeConnected_16 });
                // Same left-Control check as the layer projection page, taken when the form is
                // built.
                if (KeyboardApi.IsKeyDown(Keys.LControlKey))
                    grp.Pages.Add(new MapAdvSettingsPage(mapConfig) { Caption = "Zaawansowane", Glyph = Resources.ObvetorLogo_16 });

                grp = new SettingsPageGroup() { Caption = "Wygląd", Glyph = Resources.Appearance_32 };

                settingsForm.Frame.PagesManager.Groups.Add(grp);

                grp.Pages.Add(new MapAppearanceSettingsPage(mapConfig) { Caption = "Podstawowe", Glyph = Resources.Settings_16 });
                grp.Pages.Add(new MapHighlightSettingsPage(mapConfig) { Caption = "Podświetlenie", Glyph = Resources.BulbOn_16 });
                grp.Pages.Add(new MapInfoSettingsPage(mapConfig) { Caption = "Informacje", Glyph = Resources.Information_16 });
                grp.Pages.Add(new MapScaleBarSettingsPage(mapConfig) { Caption = "Pasek skali", Glyph = Resources.ScaleBar_16 });
                grp.Pages.Add(new MapLegendSettingsPage(mapConfig) { Caption = "Legenda", Glyph = Resources.Legend_16 });
            }
            else
            {
                grp.Pages.Add(new MapProxySettingsPage(CoreFramework.UserConfig.ProxyEntry.Config) { 
                    Caption = "Proxy", Glyph = Resources.GlobeConnected_16 });
            }

            // Built after the mode branch, so it always ends up as the last group.
            grp = new SettingsPageGroup() { Caption = "GUI", Glyph = Resources.ApplicationTile_32 };

            settingsForm.Frame.PagesManager.Groups.Add(grp);

            grp.Pages.Add(new MapGuiSettingsPage(mapConfig) { Caption = "Podstawowe", Glyph = Resources.Settings_16 });
            grp.Pages.Add(new MapLayersManagerSettingsPage(mapConfig) { Caption = "Menedżer warstw", Glyph = Resources.Layers_16 });
            grp.Pages.Add(new MapSkinSettingsPage(mapConfig) { Caption = "Skórka", Glyph = Resources.Themes_16 });
        } 

        #endregion

        #region Abstract methods

        /// <summary>
        /// Called from GetForm for every form, including the settings browser; it must return a
        /// form with its Frame already set.
        /// </summary>
        protected abstract IGeoForm<FrameType> GetFormCore<FrameType>() where FrameType : GeoFrame; 

        #endregion
    }
}
