/*
 * Handles the map window's toolbar and context-menu events for searching, displaying and printing.
 * Each handler reads a control's state or a dialog's result and writes it into the shared map
 * settings, reached through MapConfig, or into the user printing settings. It then pushes the
 * matching change to the map viewer, its overlays and the side panels. Point lookups take screen
 * or typed coordinates through the default SRID converter and end as highlights on the internal
 * overlay's highlight layer. Each search button and the Enter key in its editor call the same
 * search routine, and page-setup controls load the stored value on click and write it back when
 * their selection changes.
 */
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Geocode;
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.Threading;
using Obvetor.Geo.Gui;
using Obvetor.Geo.Gui.Controls;
using Obvetor.Geo.Gui.Controls.Editors;
using Obvetor.Geo.Gui.Dialogs;
using Obvetor.Geo.Gui.Helpers;
using Obvetor.MapaSTv3.Core;
using Obvetor.MapaSTv3.Core.Configuration.Global;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Info;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Overlays;
using Obvetor.MapaSTv3.Core.Projection;
using Obvetor.MapaSTv3.Core.Sources;
using Obvetor.MapaSTv3.Core.Sources.Filters;
using Obvetor.MapaSTv3.Core.WMS.Common;
using Obvetor.MapaSTv3.Gui.Controls.Features;
using Obvetor.MapaSTv3.Gui.Controls.Info;
using Obvetor.MapaSTv3.Gui.Forms;
using Obvetor.MapaSTv3.Gui.Frames.Common;
using Obvetor.MapaSTv3.Gui.Frames.Geocoding;
using Obvetor.MapaSTv3.Gui.Frames.Search;
using static Obvetor.MapaSTv3.Gui.Framework.GuiFramework;
using static Obvetor.ObraTix.Framework;
using Obvetor.ObraTix.GUIFramework;
using Obvetor.ObraTix.Model.Entities;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using DevExpress.XtraBars;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ThinkGeo.MapSuite.Core;
using Obvetor.MapaSTv3.Core.Drawing;
using System.Xml.Linq;
using ThinkGeo.MapSuite.DesktopEdition;
using DevExpress.Skins;
using DevExpress.XtraEditors;

namespace Obvetor.MapaSTv3
{
    public partial class MapMainForm : Obvetor.ObraTix.GUIFramework.MainForm, IMainGeoForm, IBackgroundOperationSupporter
    {
        /// <summary>The map settings, as this file's using of GuiFramework.MapConfigEntry read them.</summary>
        private Gui.Controls.Map.Config.MapConfig MapConfig => MapConfigEntry.MapConfig;

        /// <summary>
        /// Odświeża informacje na zakładce z informacjami dla punktu wskazanego przez użytkownika oraz uaktualnia sumaryczną informację
        /// </summary>
        private void BtnInfoSumLbl_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string firstLocationUnit = string.Empty;
            // Pobieramy informację dla wskazanego punktu
            WmsFeatureInfoResult infoResult = mapViewer.GeocodingManager.GetObvetorWmsInfo(null, 0, true, out firstLocationUnit);
            // A null result leaves the info panel unchanged, and a result with no features only
            // shows an information message.
            if (infoResult != null)
            {
                // Jeżeli informacja znalazła o czymś konkretnym
                if (infoResult.Features.Any())
                {
                    //usuwa wszystkie stare sekcje 
                    ctrlInfo.InformationsEdit.InfoContent.Sections.RemoveAll(item => item.InfoKind == InfoKind.Features);

                    // Kreujemy nową sekcję "Podsumowanie LBL' dla oryginalnych nazw dziedzin
                    InfoSection section = new InfoSection(InfoKind.Features, Guid.NewGuid(), "Podsumowanie LBL");
                    // Each returned feature becomes one item of the new section, formatted with
                    // the configured column name and value appearances; two features give a
                    // section with two items.
                    foreach (WmsFeature f in infoResult.Features)
                    {
                        InfoSectionItem item = new InfoSectionItem(f.ColumnsValues,
                                                                   MapConfig.Info.ColumnsNamesAppearance,
                                                                   MapConfig.Info.ColumnsValuesAppearance);
                        section.Items.Add(item);
                    }
                    // Header and section-name appearances are copied from the settings on every
                    // click, so changes to the info settings take effect the next time the summary
                    // is built.
                    ctrlInfo.InformationsEdit.InfoContent.InfoKindHeaderAppearance = MapConfig.Info.InfoKindHeaderAppearance;
                    ctrlInfo.InformationsEdit.InfoContent.SectionNameAppearance = MapConfig.Info.SectionNameAppearance;
                    // Every older Features section was removed above, so repeated clicks leave a
                    // single summary section instead of stacking them.
                    ctrlInfo.InformationsEdit.InfoContent.Sections.Add(section);
                    // The control is switched to the Features kind only when it shows another
                    // kind; when it already shows Features, its contents are refreshed directly so
                    // the newly added section appears.
                    if (ctrlInfo.InfoKind != InfoKind.Features)
                    {
                        ctrlInfo.InfoKind = InfoKind.Features;
                    }
                    else
                    {
                        ctrlInfo.InformationsEdit.RefreshContents();
                    }
                }
                else
                {
                    mapViewer.ShowMessage(GeoMessageKind.Information, "Wyszukiwanie nie zwróciło wyników.");
                }
            }
        }

        /// <summary>
        /// Obsługuje zdarzenie naciśnięcia na przycisk umożliwiający przechodzenie do wybranego punktu na stronie maps.google.pl
        /// </summary>
        private void BtnShowInGoogleMaps_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The point where the context menu was opened is turned into map coordinates; a null
            // result means no map point was found and nothing happens.
            PointShape screenPoint = mapViewer.GetMapPointFromScreenPoint(menuMapViewer.PopupScreenPoint);
            if (screenPoint != null)
            {
                // The map point is converted back with ConvertReverse; below, its Y is written as
                // the latitude and its X as the longitude parameter.
                PointShape point = ShapeSridConverter.DefaultConverter.ConvertReverse(screenPoint) as PointShape;
                // Invariant culture keeps a dot as the decimal separator whatever the regional
                // settings, with six decimals, e.g. 52.229676.
                string latitude = point.Y.ToString("0.000000", CultureInfo.InvariantCulture);
                string longitude = point.X.ToString("0.000000", CultureInfo.InvariantCulture);
                int zoomLevel = 15;
                // When the current zoom level's name parses as a number, the browser view is two
                // steps wider, with 5 as the lowest value: name "12" gives 10, name "6" gives 5.
                if (int.TryParse(mapViewer.GetCurrentZoomLevel().Name, out zoomLevel))
                {
                    zoomLevel = zoomLevel - 2 < 5 ? 5 : zoomLevel - 2;
                }
                try
                {
                    // Starting the link lets the shell open it in the default browser; the
                    // longitude goes after E and the latitude after N.
                    System.Diagnostics.Process.Start(
                        String.Format("https://maps.google.com/maps?q=E+{0}+N+{1}&hl=pl&t=h&z={2}", longitude, latitude, zoomLevel));

                }
                catch
                {
                    // If the shell cannot open the link, a named browser executable is started
                    // with the link as its argument; the error is logged and shown only when that
                    // second attempt also fails.
                    try
                    {
                        System.Diagnostics.Process.Start("iexplore.exe",
                            String.Format("https://maps.google.com/maps?q=E+{0}+N+{1}&hl=pl&t=h&z={2}", longitude, latitude, zoomLevel));
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex);
                        GeoMessageBox.ShowError("Błąd uruchamiania przeglądarki internetowej !");

                    }

                }
            }
        }

        /// <summary>
        /// Obsługuje zmianę ustawień trybu wyszukiwania obiektów na mapie
        /// </summary>
        private void BtnInfoFeatures_DownChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The setting is written only when it differs from the button's Down state, so a click
            // that matches the stored value leaves the settings untouched.
            if (MapConfig.General.FeaturesSearchEnabled != this.btnInfoFeatures.Down)
            {
                MapConfig.General.FeaturesSearchEnabled = this.btnInfoFeatures.Down;
            }
        }

        /// <summary>
        /// Obsługuje zmianę ustawień trybu przestrzennego
        /// </summary>
        private void BtnSpatialMode_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The mode comes from the clicked item's Tag, which must hold a value convertible to
            // an integer; Convert.ToInt32 turns a null Tag into 0, the enum member with value 0.
            SpatialMode mode = (SpatialMode)Convert.ToInt32(e.Item.Tag);
            if (MapConfig.General.SpatialMode != mode)
            {
                MapConfig.General.SpatialMode = mode;
            }
        }

        /// <summary>
        /// Obsługuje zmianę ustawień trybu negacji przestrzennej
        /// </summary>
        private void BtnSpatialModeInvert_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same guarded write as for feature search: the negation flag follows the button's
            // Down state only when they differ.
            if (MapConfig.General.SpatialModeNegation != this.btnSpatialModeInvert.Down)
            {
                MapConfig.General.SpatialModeNegation = this.btnSpatialModeInvert.Down;
            }
        }

        /// <summary>
        /// Obsługuje zdarzenie zmiany trybu przestrzennego
        /// </summary>
        private void BtnSpatialMode_EditValueChanged(object sender, EventArgs e)
        {
            // Editor-based counterpart of BtnSpatialMode_ItemClick; both write the same setting,
            // so either control changes the active mode.
            if (MapConfig.General.SpatialMode != this.btnSpatialMode.SelectedEnum.Value)
            {
                MapConfig.General.SpatialMode = this.btnSpatialMode.SelectedEnum.Value;
            }
        }

        /// <summary>
        /// Usuwa wszystkie tracking shape wraz ze zdefiniowanym bufferem
        /// </summary>
        private void BtnSelectionClear_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            mapInteractionManager.StopInteraction();
            mapViewer.ClearTracking();

        }

        /// <summary>
        /// Pokazuje okno wyszukiwania po współrzędnych geodezyjnych 
        /// </summary>
        private void BtnCoordsShow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Coordinates are used only when the dialog closes with OK; any other result leaves
            // the map as it was.
            IGeoForm<CoordsFrame> coordsForm = FormFactory.GetForm<CoordsFrame>();
            if (coordsForm.ShowDialog() == DialogResult.OK)
            {
                // Swap check below, worked: X = 52, Y = 21 lies inside the checked window (X
                // 48–57, Y 13–25), so the user is asked and on Yes the point becomes X = 21, Y =
                // 52; X = 21, Y = 52 is outside the window and is kept as typed.
                GeoPoint coords = coordsForm.Frame.Coords;
                // Sprawdzamy czy użytkownik czasem nie zamienił miejscami szerokości z długością względem układu współrzędnych
                if (coords.X >= 48 && coords.X <= 57 && coords.Y >= 13 && coords.Y <= 25)
                {
                    if (GeoMessageBox.ShowQuestion("Prawdopodobnie zamieniono długość z szerokoscią.\nCzy chcesz zamienić współrzędne?") == DialogResult.Yes)
                    {
                        coords = new GeoPoint(coords.Y, coords.X);
                    }
                }
                // The typed point is converted into the map's coordinate system; if the conversion
                // does not yield a point, nothing is highlighted.
                PointShape point = ShapeSridConverter.DefaultConverter.Convert(coords.ToPointShape()) as PointShape;
                if (point != null)
                {
                    // The point is highlighted on the internal overlay, and the viewer is redrawn
                    // so it appears at once.
                    mapViewer.OverlaysManager.InternalOverlay.HighlightLayer.Highlight(new BaseShape[] { point }, true);
                    this.mapViewer.Refresh();
                }
            }
        }

        /// <summary>
        /// Pokazuje okno wyszukiwania po współrzednych z kodu telefonu alarmowego 
        /// </summary>
        private void BtnTelephoneCoordsShow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The frame decodes a text code into coordinates and an optional radius; null Coords
            // after OK means decoding failed, and a warning with a sample code is shown instead.
            IGeoForm<TelephoneCoordsFrame> coordsForm = FormFactory.GetForm<TelephoneCoordsFrame>();
            if (coordsForm.ShowDialog() == DialogResult.OK)
            {
                if (coordsForm.Frame.Coords != null)
                {
                    PointShape point = ShapeSridConverter.DefaultConverter.Convert(coordsForm.Frame.Coords.ToPointShape()) as PointShape;
                    if (point != null)
                    {
                        // With a radius, a circle of that many meters is built around the point in
                        // the map's unit and highlighted together with the point, e.g. radius 620
                        // gives a 620 m circle; without one only the point is highlighted.
                        if (coordsForm.Frame.Radius.HasValue)
                        {
                            // Tworzymy okrąg wskazany przez użytkownika - bufor się nie liczy
                            var buffer = point.Buffer(coordsForm.Frame.Radius.Value, (GeographyUnit)mapViewer.MapUnit, DistanceUnit.Meter);
                            mapViewer.OverlaysManager.InternalOverlay.HighlightLayer.Highlight(new BaseShape[] { buffer, point }, false);
                        }
                        else
                        {
                            mapViewer.OverlaysManager.InternalOverlay.HighlightLayer.Highlight(new BaseShape[] { point }, false);
                        }
                        this.mapViewer.Refresh();
                    }
                }
                else
                {
                    GeoMessageBox.ShowWarning("Błąd dekodowania komunikatu!" +
                                              "<BR><BR>Przykładowy kod: CIRCULARAREA (N49.809, E18.992), radius: 620");
                }
            }
        }

        /// <summary>
        /// Przeładowuje mapę oraz obiekty na mapie, wyszukanie jest wykonywane po wyszukanie po ostatnio wykonanym przeszukaniu
        /// </summary>
        private void BtnMapReload_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The layers panel is refreshed first; the query below runs lazily in the foreach,
            // over the layers visible at that moment.
            RefreshLayersManager();
            // Layers filtered by identifiers are skipped, so their fixed set of objects is kept;
            // every other visible SWD feature layer reloads its features with its current filter.
            IEnumerable<SwdFeatureLayerWrp> layers = mapViewer.OverlaysManager.GetVisibleLayers().OfType<SwdFeatureLayerWrp>().Where(item => item.FeatureSource.Filter.Mode != SwdFilterMode.Identifiers);
            foreach (SwdFeatureLayerWrp layer in layers)
            {
                layer.FeatureSource.ReloadFeatures();
            }
        }

        /// <summary>
        /// Wyświetla listę polecen wyboru opcji pokazywania informacji na mapie
        /// </summary>
        private void MenuMapShowHide_GetItemData(object sender, EventArgs e)
        {
            // Before the menu opens, every check item is set from the settings, so the toggles in
            // BtnMapShowHide_ItemClick start from the stored values and not from stale check
            // states.
            chckMapShowDimensions.Checked = MapConfig.General.ShapesDimensionsVisible;
            chckMapShowScaleBar.Checked = MapConfig.ScaleBar.Visible;
            chckMapShowLegend.Checked = MapConfig.Legend.Visible;
            chckMapShowTooltips.Checked = MapConfig.ToolTips.Visible;
            chckMapShowUserTips.Checked = MapConfig.General.UserTipsVisible;
            chckMapShowOutdatedSIS.Checked = MapConfig.General.OutdatedSisVisible;
        }

        /// <summary>
        /// Obsługuje zdarzenia pokazywania lub ukrywania podstawowych woleści dla mapy
        /// </summary>
        private void BtnMapShowHide_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Each branch flips one setting and copies the new value to the viewer part it
            // controls; only parts drawn on an overlay are followed by a redraw of that overlay.
            if (e.Item == chckMapShowDimensions)
            {
                MapConfig.General.ShapesDimensionsVisible = !MapConfig.General.ShapesDimensionsVisible;
                // Dimension labels are drawn by the interaction overlay's drawer, and only the
                // track overlay is redrawn.
                mapViewer.InteractionOverlay.ShapeDimensionsDrawer.IsActive = MapConfig.General.ShapesDimensionsVisible;
                mapViewer.Refresh(mapViewer.TrackOverlay);
            }
            else if (e.Item == chckMapShowScaleBar)
            {
                // Scale bar and legend both sit on the adornment overlay, so that overlay alone is
                // redrawn.
                MapConfig.ScaleBar.Visible = !MapConfig.ScaleBar.Visible;
                mapViewer.ScaleBarLayer.IsVisible = MapConfig.ScaleBar.Visible;
                mapViewer.Refresh(mapViewer.AdornmentOverlay);
            }
            else if (e.Item == chckMapShowLegend)
            {
                MapConfig.Legend.Visible = !MapConfig.Legend.Visible;
                mapViewer.LegendLayer.IsVisible = MapConfig.Legend.Visible;
                mapViewer.Refresh(mapViewer.AdornmentOverlay);
            }
            else if (e.Item == chckMapShowTooltips)
            {
                MapConfig.ToolTips.Visible = !MapConfig.ToolTips.Visible;
                // Tooltips and user tips are switched without a redraw.
                mapViewer.ToolTipManager.ShowToolTips = MapConfig.ToolTips.Visible;
            }
            else if (e.Item == chckMapShowUserTips)
            {
                MapConfig.General.UserTipsVisible = !MapConfig.General.UserTipsVisible;
                this.mapInteractionManager.ShowUserTips = MapConfig.General.UserTipsVisible;
            }
            else if (e.Item == chckMapShowOutdatedSIS)
            {
                MapConfig.General.OutdatedSisVisible = !MapConfig.General.OutdatedSisVisible;
                // Only SIS layers that have a feature source are changed; each gets the new flag,
                // then their overlays are redrawn and the GPS grid is rebuilt from the same
                // layers.
                IEnumerable<SisFeatureLayerWrp> layers = mapViewer.OverlaysManager.GetLayers<SisFeatureLayerWrp>(item => item.FeatureSource != null);
                foreach (SisFeatureLayerWrp layer in layers)
                {
                    layer.FeatureSource.OutdatedSisEnabled = MapConfig.General.OutdatedSisVisible;
                }
                this.mapViewer.Refresh(layers.Select(layer => layer.Overlay).Cast<OverlayWrp>(), false);
                RefreshGpsGrid(layers);
            }
        }

        /// <summary>
        /// Usuwa wszystkie obiekty z mapy
        /// </summary>
        private void BtnMapClear_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The viewer is always cleared first; what else is cleared depends on the GUI mode.
            mapViewer.ClearMap();
            if (guiManager.Mode == GuiMode.Advanced)
            {
                List<LayerWrp> shapesList = new List<LayerWrp>();
                foreach (LayerWrp layer in mapViewer.OverlaysManager.GetVisibleLayers())
                {
                    // WMS raster layers and layers whose id matches a configured layer template
                    // stay visible; every other visible layer is hidden and collected.
                    if (layer is WmsRasterLayerWrp || CoreFramework.GlobalConfig.LayerTemplatesEntry.Configs.Any(predefinedLayer => predefinedLayer.LayerId.Equals(layer.Id)))
                    {
                        continue;
                    }
                    layer.Hide();
                    shapesList.Add(layer);
                }
                // The panels are refreshed only when something was hidden; the features manager
                // gets the hidden feature layers and the GPS grid the hidden SIS layers.
                if (shapesList.Count > 0)
                {
                    RefreshFeaturesManager(shapesList.OfType<FeatureLayerWrp>());
                    RefreshGpsGrid(shapesList.OfType<SisFeatureLayerWrp>());
                    this.Refresh();
                }
            }
            else
            {
                // Outside advanced mode the layers stay as they are, and only the found-features
                // list of the features manager is emptied.
                ctrlFeaturesManager.ClearFeatures(FeaturesManagerControl.FeaturesMode.Found);
            }
        }

        /// <summary>
        /// Usuwa wszystkie wskazania z mapy
        /// </summary>
        private void BtnHighlightClear_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The highlight layer belongs to the internal overlay, so only that overlay is
            // redrawn.
            mapViewer.OverlaysManager.InternalOverlay.HighlightLayer.ClearHighlight();
            mapViewer.Refresh(mapViewer.OverlaysManager.InternalOverlay, false);
        }

        /// <summary>
        /// Obsługuje przycisk do zastosowania szablonu dla warstw predefiniowanych
        /// </summary>
        private void BtnLayerTemplateApply_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The clicked item's Tag carries the template config; its layer id picks an existing
            // layer, and its XML builds the layer when none exists. In both cases the button's
            // Down state is then set from the layer's visibility.
            ILayerTemplateConfig predefinedLayerConfig = e.Item.Tag as ILayerTemplateConfig;
            XDocument doc = XmlSerializationHelper.LoadDocument(predefinedLayerConfig.LayerXml);
            LayerWrp layer = mapViewer.OverlaysManager.GetLayers().Where(item => item.Id == predefinedLayerConfig.LayerId).FirstOrDefault();
            // Czy warstwa została "włączona" - jeżeli tak się dzieje, to warstwa jest usuwana - w innym przypadku jest włączana (nie odbudowuje się obiektów)
            if (layer != null)
            {
                // An existing layer only has its visibility inverted; its features are not
                // rebuilt, and each panel is refreshed with just this layer.
                layer.IsVisible = !layer.IsVisible;
                RefreshLayersManager();
                if (layer is FeatureLayerWrp)
                {
                    List<FeatureLayerWrp> layers = new List<FeatureLayerWrp>();
                    layers.Add(layer as FeatureLayerWrp);
                    RefreshFeaturesManager(layers);

                }
                if (layer is SisFeatureLayerWrp)
                {
                    List<SisFeatureLayerWrp> layers = new List<SisFeatureLayerWrp>();
                    layers.Add(layer as SisFeatureLayerWrp);
                    RefreshGpsGrid(layers);
                }
                // The redraw covers the layer's whole overlay.
                mapViewer.Refresh(layer.Overlay, true);
            }
            else
            {
                // When no layer has the template's id, a new one is built from the XML and added;
                // a SWD feature layer is first initialized, and only after that are its features
                // loaded.
                layer = XmlSerializationHelper.Deserialize(doc) as LayerWrp;
                AddLayers(new LayerWrp[] { layer }, true);
                if (layer is SwdFeatureLayerWrp)
                {
                    SwdFeatureLayerWrp featureLayer = layer as SwdFeatureLayerWrp;
                    InitializeLayers(new SwdFeatureLayerWrp[] { featureLayer });
                    featureLayer.FeatureSource.ReloadFeatures();
                }
            }
            (e.Item as BarButtonItem).Down = layer.IsVisible;
        }

        /// <summary>
        /// Obsługuje przycisk wyszukiwania obiektów na mapie
        /// </summary>
        private void BtnSearch_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FindFeatures();
        }

        /// <summary>
        /// Opens the advanced feature search as a modal dialog; the frame is given this form's map
        /// viewer before the dialog opens.
        /// </summary>
        private void BtnSearchAdvanced_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            IGeoForm<FeaturesSearchFrame> form = FormFactory.GetForm<FeaturesSearchFrame>();
            form.Frame.MapViewer = mapViewer;
            form.ShowDialog();
        }

        /// <summary>
        /// Obsługuje wykonanie przeszukania mapy po wciśnięciu klawisza Enter
        /// </summary>
        private void EdtSearchValue_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Return triggers a search; other keys are ignored here.
            switch (e.KeyCode)
            {
                case Keys.Return:
                    FindFeatures();
                    break;
            }
        }

        /// <summary>
        /// Obsługuje przycisk wyszukiwania kilometrażu na mapie
        /// </summary>
        private void BtnChainage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FindChainage();
        }

        /// <summary>
        /// Runs the forest search, the same routine as pressing Enter in the forest editor.
        /// </summary>
        private void BtnForest_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FindForest();
        }

        /// <summary>
        /// Obsługuje włączenie lub wyłączenie korzystania z informacji o OU dla wyszukiwarki dziedzin
        /// </summary>
        private void EdtForestUseOuDistrict_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // When the organizational-unit data is used, the district editor is disabled and
            // emptied, so it holds no value while disabled.
            edtForestDistrict.Enabled = !edtForestUseOuDistrict.Checked;
            if (!edtForestDistrict.Enabled)
            {
                edtForestDistrict.EditValue = null;
            }
        }

        /// <summary>
        /// Obsługuje przycisk wyszukiwania adresu na mapie
        /// </summary>
        private void BtnGeocoding_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FindAddress();
        }

        /// <summary>
        /// Obsługuje przycisk otwierający okno z zaawansowanym wyszukiwaniem adresu
        /// </summary>
        private void BtnGeocodingAdvanced_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The frame gets the viewer's geocoding manager and highlight layer, so its results
            // are drawn on the same highlight layer as the other lookups.
            IGeoForm<GalneniaGeocodingFrame> geocodingForm = FormFactory.GetForm<GalneniaGeocodingFrame>();
            geocodingForm.Frame.GeocodingManager = mapViewer.GeocodingManager;
            geocodingForm.Frame.HighlightLayer = mapViewer.OverlaysManager.InternalOverlay.HighlightLayer;
            geocodingForm.Frame.InputFieldsVisible = true;
            // The form is shown without blocking and is owned by this window; if it is already
            // visible, it is brought to the front instead.
            if (!geocodingForm.Visible)
            {
                geocodingForm.Show(this);
            }
            else
            {
                geocodingForm.BringToFront();
            }
            //Kopiujemy dane związane z geokodowaniem z jednostki organizacyjnej
            ADM admSetting = ObraTix.Framework.LoggedUser.OU.ADMElement;
            // The address is pre-filled from the logged user's organizational unit, and each
            // missing part becomes an empty string; e.g. a unit with region and district but no
            // municipality or city leaves those two fields empty.
            GeoAddress address = new GeoAddress();
            address.AdministrativeAreaName = admSetting.GetRegion() != null ? admSetting.GetRegion().ToString() : String.Empty;
            address.SubadministrativeAreaName = admSetting.GetDistrict() != null ? admSetting.GetDistrict().ToString() : String.Empty;
            address.MunicipalityName = admSetting.GetMunicipality() != null ? admSetting.GetMunicipality().ToString() : String.Empty;
            address.LocalityName = admSetting.GetCity() != null ? admSetting.GetCity().ToString() : String.Empty;
            geocodingForm.Frame.LoadGeoAddress(address);
        }

        /// <summary>
        /// Obsługuje wykonanie przeszukania mapy po wciśnięciu klawisza Enter
        /// </summary>
        private void EdtChainage_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the chainage editor runs the same search as the chainage button.
            if (e.KeyCode == Keys.Return)
            {
                FindChainage();
            }
        }

        /// <summary>
        /// Obsługuje wykonanie przeszukania mapy po wciśnięciu klawisza Enter
        /// </summary>
        private void EdtGeocoding_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the address editor runs the same geocoding as the address button.
            if (e.KeyCode == Keys.Return)
            {
                FindAddress();
            }
        }

        /// <summary>
        /// Obsługuje wykonanie przeszukania mapy po wciśnięciu klawisza Enter
        /// </summary>
        private void EdtForest_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the forest editor runs the same search as the forest button.
            if (e.KeyCode == Keys.Return)
            {
                FindForest();
            }
        }

        #region PageSetup

        /// <summary>
        /// Clicking the margins control loads the stored margins into it, so it opens on the
        /// current value; the change handler below writes the user's choice back.
        /// </summary>
        private void BtnPageSetupMargins_ItemClick(object sender, ItemClickEventArgs e)
        {
            btnPageSetupMargins.SelectedMargins = CoreFramework.UserConfig.PrintingEntry.Config.PageConfig.Margins;
        }

        /// <summary>
        /// Together with the click handler, this keeps the control and the stored margins equal.
        /// </summary>
        private void BtnPageSetupMargins_SelectedMarginsChanged(object sender, EventArgs e)
        {
            CoreFramework.UserConfig.PrintingEntry.Config.PageConfig.Margins = btnPageSetupMargins.SelectedMargins;
        }

        /// <summary>
        /// Orientation follows the same pattern as the margins: the stored value is loaded on
        /// click, and the change handler writes it back.
        /// </summary>
        private void BtnPageSetupOrientation_ItemClick(object sender, ItemClickEventArgs e)
        {
            btnPageSetupOrientation.SelectedOrientation = CoreFramework.UserConfig.PrintingEntry.Config.PageConfig.PageOrientation;
        }

        /// <summary>
        /// Stores the selected orientation straight into the user printing settings.
        /// </summary>
        private void BtnPageSetupOrientation_SelectedOrientationChanged(object sender, EventArgs e)
        {
            CoreFramework.UserConfig.PrintingEntry.Config.PageConfig.PageOrientation = btnPageSetupOrientation.SelectedOrientation;
        }

        /// <summary>
        /// Page color has no click handler here, so only this change event connects the control to
        /// the stored color.
        /// </summary>
        private void BtnPageSetupColor_SelectedColorChanged(object sender, EventArgs e)
        {
            CoreFramework.UserConfig.PrintingEntry.Config.PageConfig.PageColor = btnPageSetupColor.SelectedColor;
        }

        #endregion
    }

}
