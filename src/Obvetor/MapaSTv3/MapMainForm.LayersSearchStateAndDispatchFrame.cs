/*
 * Supports the main map form with layer and overlay placement, four map searches, form state
 * persistence, layer event wiring and reaction to dispatch notifications. Layers go through
 * AddLayers into an overlay chosen in the layers tree; that overlay is put into the map viewer's
 * overlay list and the tree is refreshed. The searches read the form's editors and call the
 * viewer's search or geocoding manager. Results go to the internal overlay's highlight layer, or
 * to a message or the geocoding form. GetCustomStateObject and ApplyCustomStateObject turn editor
 * values and the dock and ribbon layouts into XML and back. The XACC handler reloads dispatch
 * features only in Sis layers that already hold features.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Obvetor.DBAccess.Implementation;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Geocode;
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.Search;
using Obvetor.Geo.Gui;
using Obvetor.Geo.Gui.Controls.Editors;
using Obvetor.Geo.Gui.Dialogs;
using Obvetor.Geo.Gui.Validation;
using Obvetor.MapaSTv3.Core.Configuration;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Geocoding;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Overlays;
using Obvetor.MapaSTv3.Core.Search;
using Obvetor.MapaSTv3.Core.Sources;
using Obvetor.MapaSTv3.Core.Sources.Filters;
using Obvetor.MapaSTv3.Core.Sources.Filters.Sections;
using Obvetor.MapaSTv3.Gui.Forms;
using Obvetor.MapaSTv3.Gui.Framework;
using static Obvetor.ObraTix.Framework;
using Obvetor.XACCv3;
using Obvetor.XACCv3.Frames;
using DevExpress.Utils.Serializing;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using ThinkGeo.MapSuite.Core;



namespace Obvetor.MapaSTv3
{
//====================================================================================================
public partial class MapMainForm : Obvetor.ObraTix.GUIFramework.MainForm, Obvetor.MapaSTv3.Gui.Forms.IMainGeoForm,
    Obvetor.Geo.Common.Threading.IBackgroundOperationSupporter
{
    #region Private methods

        #region UI

            /// <summary>
            /// Opens a modal text dialog that starts empty and will not accept blank input; the
            /// caller must check DialogResult before using the text, because a cancelled dialog
            /// also returns a result object.
            /// </summary>
            private Obvetor.Geo.Gui.Dialogs.TextDialogResult GetInputValue(
                string title, string prompt)
            {
                // The rule rejects blank input inside the dialog itself, so an OK result always
                // carries non-blank text.
                ConditionValidationRuleEx validationRule = new ConditionValidationRuleEx();
                    validationRule.ConditionOperator = ConditionOperatorEx.IsNotBlank;
                    validationRule.ErrorText = "Proszę wpisać wartość";

                Obvetor.Geo.Gui.Dialogs.TextDialogResult dialogResult = TextDialog.Show(
                    title, prompt, string.Empty, validationRule);

                return dialogResult;
            }

        #endregion

        #region Overlays

            /// <summary>
            /// Places the overlay either in front of all others (index 0) or after the last one,
            /// then refreshes the layers tree so the overlay appears there; it does not redraw the
            /// map, which is left to the caller.
            /// </summary>
            private void AddLayerOverlay(LayerOverlayWrp layerOverlay, bool addOverlayAsFirst)
            {
                if (addOverlayAsFirst)
                {
                    this.mapViewer.OverlaysManager.Overlays.Insert(0, layerOverlay);
                }
                else
                {
                    this.mapViewer.OverlaysManager.Overlays.Add(layerOverlay);
                }

                this.RefreshLayersManager();
            }

        #endregion

        #region Layers

            /// <summary>
            /// Convenience overload that never moves the overlay to the front.
            /// </summary>
            private void AddLayers(IEnumerable<LayerWrp> layers, bool refreshMap)
            {
                this.AddLayers(layers, refreshMap, false);
            }

            /// <summary>
            /// Adds all the given layers to a single overlay: the one selected in the layers tree,
            /// or a default one. The overlay is attached to the viewer or moved to the front as
            /// required, and the map is redrawn only when refreshMap is set.
            /// </summary>
            private void AddLayers(IEnumerable<LayerWrp> layers, bool refreshMap,
                bool addOverlayAsFirst)
            {
                // An empty sequence returns at once, before any overlay is picked or attached; the
                // guard also keeps First() below from being called on an empty sequence.
                if (!layers.Any()) { return; }

                // Only the first layer's type decides which kind of overlay is requested, so in a
                // mixed list every layer follows whatever the first one is (Swd feature layer or
                // not).
                LayerOverlayWrp selectedOrDefaultOverlay =
                    this.ctrlLayersManager.LayersTree.GetSelectedOrDefaultOverlay(
                        (layers.First() is SwdFeatureLayerWrp));

                // The layers are added to the overlay before it is attached, so by the time the
                // tree is refreshed the overlay already holds them.
                selectedOrDefaultOverlay.Layers.AddRange(layers);

                // A default overlay returned by the tree may not be in the viewer yet; it is
                // attached here, and AddLayerOverlay refreshes the tree once before the refresh
                // further down.
                if (!this.mapViewer.OverlaysManager.Overlays.Contains(selectedOrDefaultOverlay))
                {
                    this.AddLayerOverlay(selectedOrDefaultOverlay, addOverlayAsFirst);
                }
                else if (addOverlayAsFirst &&
                    this.mapViewer.OverlaysManager.Overlays.IndexOf(selectedOrDefaultOverlay) != 0)
                {
                    // Removing before inserting keeps the overlay in the list exactly once. For
                    // example, an overlay at index 2 ends up at index 0, and the overlays that
                    // were before it each move back one place.
                    this.mapViewer.OverlaysManager.Overlays.Remove(selectedOrDefaultOverlay);
                    this.mapViewer.OverlaysManager.Overlays.Insert(0, selectedOrDefaultOverlay);
                }

                // This refresh is needed for the path where the overlay was already attached,
                // since only the layer list changed there.
                this.RefreshLayersManager();

                if (refreshMap)
                {
                    // Only the overlay that received the layers is redrawn, not the whole map.
                    this.mapViewer.Refresh(selectedOrDefaultOverlay, true);
                }
            }

            /// <summary>
            /// Returns a new editable feature layer named layerName. When the name is null or empty
            /// the user is asked for one, and null is returned if that dialog is not confirmed, so
            /// callers must handle null. The layer is not added to any overlay here.
            /// </summary>
            private EditableFeatureLayerWrp CreateEditableFeatureLayer(string layerName)
            {
                EditableFeatureLayerWrp editableFeatureLayer;

                if (string.IsNullOrEmpty(layerName))
                {
                    Obvetor.Geo.Gui.Dialogs.TextDialogResult result =
                        this.GetInputValue("Podaj nazwę warstwy", "Nazwa warstwy:");

                    if (result.DialogResult == DialogResult.OK)
                    {
                        // The dialog's validation rule ensures this text is not blank.
                        layerName = result.Text;
                    }
                    else
                    {
                        return null;
                    }
                }

                // The factory result is used only for its Layer; the name is set afterwards, so it
                // replaces any name the factory gave.
                editableFeatureLayer = CoreFramework.LayersFactory.GetEditableFeatureLayer().Layer;
                    editableFeatureLayer.Name = layerName;

                return editableFeatureLayer;
            }

        #endregion

        #region Search

            /// <summary>
            /// Text search over the map features using the condition chosen in the condition
            /// editor. Matches are highlighted; an empty result gives an information message. Empty
            /// search text, or a null result from the manager, does nothing at all.
            /// </summary>
            private void FindFeatures()
            {
                // CurrentEditValue is read instead of EditValue, so this takes the editor's
                // current value.
                String searchValue = (this.edtSearchValue.CurrentEditValue != null) ?
                    this.edtSearchValue.CurrentEditValue.ToString() : null;

                if (!String.IsNullOrEmpty(searchValue))
                {
                    // The editor holds the condition as a number. Convert.ToInt64 gives 0 for a
                    // null value, which is then used as the enum value 0.
                    SearchCondition searchCondition = (SearchCondition)Convert.ToInt64(
                        this.edtSearchCondition.EditValue);

                    List<SearchMatch> searchMatches = this.mapViewer.FeaturesSearchManager.FindFeatures(
                        searchValue, searchCondition, false,SearchColumnsKind.Main, null, false);

                    // A null list returns silently; only an empty, non-null list produces the "no
                    // results" message.
                    if (searchMatches != null)
                    {
                        if (searchMatches.Any())
                        {
                            IEnumerable<Feature> features =
                                from item in searchMatches select item.Feature;

                            this.mapViewer.OverlaysManager.InternalOverlay.HighlightLayer.Highlight(
                                features, true);

                        }
                        else
                        {
                            this.mapViewer.ShowMessage(GeoMessageKind.Information,
                                "Wyszukiwanie nie zwróciło wyników.");
                        }
                    }
                }
            }

            /// <summary>
            /// Forest address search with two modes. With the OU district option checked, the
            /// address is searched separately in each district linked to the logged user's
            /// organisational unit. Otherwise one "district-address" string is searched with no
            /// district argument. Matches that have a feature are highlighted, and a manager
            /// message is shown as a warning.
            /// </summary>
            private void FindForest()
            {
                List<GeocoderMatch> results = new List<GeocoderMatch>();

                String address = null;
                String message = String.Empty;

                if (this.edtForestUseOuDistrict.Checked)
                {
                    // If there is no logged user or OU, this list stays empty and no search runs.
                    // Results and message stay empty, so the "no results" message is shown.
                    List<string> districtList = new List<string>();

                    if (Obvetor.ObraTix.DataFramework.LoggedUser != null && Obvetor.ObraTix.DataFramework.LoggedUser.OU != null)
                    {
                        if (Obvetor.ObraTix.DataFramework.LoggedUser.OU.ADMElement != null && Obvetor.ObraTix.DataFramework.LoggedUser.OU.ADMElement.GetDistrict() != null)
                        {
                            districtList.Add(Obvetor.ObraTix.DataFramework.LoggedUser.OU.ADMElement.GetDistrict().Name.Trim());
                        }

                        // Districts of the unit's protected ADM elements are added after the
                        // unit's own district, skipping names already in the list.
                        foreach (var protectedADM in Obvetor.ObraTix.DataFramework.LoggedUser.OU.ProtectedADMList)
                        {
                            if (protectedADM.Adm != null && protectedADM.Adm.GetDistrict() != null)
                            {
                                // Duplicates are detected on trimmed names, ignoring case. For
                                // example, a protected ADM district " Abc " is skipped when "ABC"
                                // is already listed.
                                if (!districtList.Any(d => d.Equals(protectedADM.Adm.GetDistrict().Name.Trim(), StringComparison.OrdinalIgnoreCase)))
                                {
                                    districtList.Add(protectedADM.Adm.GetDistrict().Name.Trim());
                                }
                            }
                        }
                    }

                    address = (this.edtForestAddress.CurrentEditValue != null) ?
                        this.edtForestAddress.CurrentEditValue.ToString() : String.Empty;

                    foreach (var ouDist in districtList)
                    {
                        // Each call overwrites the message, so only the message from the last
                        // district searched is shown. A null result (the manager has shown its
                        // error) shows nothing more, as the chainage search.
                        List<GeocoderMatch> found = mapViewer.GeocodingManager.FindForest(ouDist, address, true, out message);
                        if (found == null)
                            return;
                        results.AddRange(found);
                    }
                }
                else
                {
                    String district = (this.edtForestDistrict.CurrentEditValue != null) ?
                        this.edtForestDistrict.CurrentEditValue.ToString() : String.Empty;

                    String usedAddress = (this.edtForestAddress.CurrentEditValue != null) ?
                        this.edtForestAddress.CurrentEditValue.ToString() : String.Empty;

                    // Joins district and address with exactly one hyphen, added only when neither
                    // side supplies one and the address is not empty. Examples: "ABC" + "12" gives
                    // "ABC-12"; "ABC-" + "12" gives "ABC-12"; "ABC" + "-12" gives "ABC-12"; "ABC"
                    // + "" gives "ABC".
                    address = (district.EndsWith("-") || String.IsNullOrEmpty(usedAddress) ||
                        usedAddress.StartsWith("-")) ?
                            district + usedAddress :
                            district + "-" + usedAddress;

                    List<GeocoderMatch> found = mapViewer.GeocodingManager.FindForest(null, address, true, out message);
                    if (found == null)
                        return;
                    results.AddRange(found);
                }

                // Matches without a feature are not counted and are never highlighted.
                int matchesCount = results.Count(m => m.Feature != null);

                // A message alone is enough to skip the "no results" notice, so a warning can be
                // shown with nothing highlighted. Both a warning and a highlight can also occur
                // together.
                if (matchesCount > 0 || !String.IsNullOrEmpty(message))
                {
                    // jeżeli występuje znacząca info wyświetlam komunikat
                    if (!String.IsNullOrEmpty(message))
                    {
                        this.mapViewer.ShowMessage(GeoMessageKind.Warning, message);
                    }

                    if (matchesCount > 0)
                    {
                        IEnumerable<Feature> features =
                            from item in results
                                where item.Feature != null
                                select item.Feature;

                        this.mapViewer.OverlaysManager.InternalOverlay.HighlightLayer.Highlight(
                            features, false, true, 14);
                    }
                }
                else
                {
                    this.mapViewer.ShowMessage(GeoMessageKind.Information,
                        "Wyszukiwanie nie zwróciło wyników.");
                }
            }

            /// <summary>
            /// Road chainage search. The kind defaults to Highway unless the kind editor holds a
            /// boxed Int64. The road defaults to an empty string and the distance to 1 when their
            /// editors are empty. A null result from the manager shows nothing more.
            /// </summary>
            private void FindChainage()
            {
                ChainageKind chainageKind = ChainageKind.Highway;

                if (this.edtChainageKind.CurrentEditValue is Int64)
                {
                    // Only an Int64 value is cast to the enum; a value of any other type leaves
                    // the Highway default.
                    chainageKind = (ChainageKind)(Int64)this.edtChainageKind.CurrentEditValue;
                }

                String road = (this.edtChainageRoad.CurrentEditValue != null) ?
                    this.edtChainageRoad.CurrentEditValue.ToString() : String.Empty;

                Double distance = (this.edtChainageDistance.CurrentEditValue != null) ?
                    ConvertHelper.ToDouble(this.edtChainageDistance.CurrentEditValue.ToString()) : 1;

                String message = String.Empty;

                // The result is handled like a forest search: matches with a feature are
                // highlighted, a message is shown as a warning, and the "no results" notice
                // appears only when neither exists.
                List<GeocoderMatch> results = this.mapViewer.GeocodingManager.FindMilestone(
                    chainageKind, road, distance, true, out message);

                if (results != null)
                {
                    int matchesCount = results.Count(m => m.Feature != null);

                    if (matchesCount > 0 || !String.IsNullOrEmpty(message))
                    {
                        if (!String.IsNullOrEmpty(message))
                        {
                            this.mapViewer.ShowMessage(GeoMessageKind.Warning, message);
                        }

                        if (matchesCount > 0)
                        {
                            IEnumerable<Feature> features =
                                from item in results
                                    where item.Feature != null
                                    select item.Feature;

                            this.mapViewer.OverlaysManager.InternalOverlay.HighlightLayer.Highlight(
                                features, false, true, 14);
                        }
                    }
                    else
                    {
                        this.mapViewer.ShowMessage(GeoMessageKind.Information,
                            "Wyszukiwanie nie zwróciło wyników.");
                    }
                }
            }

            /// <summary>
            /// Geocodes the typed address. More than one match, or any message, opens the geocoding
            /// match list form. Exactly one match that has a location is highlighted directly. Any
            /// other non-null result shows "no results". An empty parsed address or a null result
            /// does nothing.
            /// </summary>
            private void FindAddress()
            {
                String address = (this.edtGeocodingAddress.CurrentEditValue != null) ?
                    this.edtGeocodingAddress.CurrentEditValue.ToString().Trim() :
                    String.Empty;

                // isolate house number
                if (address.Length > 0 && Char.IsDigit(address[address.Length - 1]))
                {
                    // Example: "Town Street 12" has its last blank at 11 and no comma (-1). Since
                    // 11 > -1 + 3, it becomes "Town Street, 12" (the blank stays after the comma).
                    // For "Town, 12" the blank is at 5 and the comma at 4; 5 > 7 is false, so the
                    // text is left as typed.
                    int blankCharIndex = address.LastIndexOf(' ');
                    int commaCharIndex = address.LastIndexOf(',');

                    // it meens there is no comma after last blank
                    if (blankCharIndex > 0 && blankCharIndex > commaCharIndex + 3)
                    {
                        // add missing comma after city
                        address = address.Substring(0, blankCharIndex)
                            + ","
                            + address.Substring(blankCharIndex);
                    }
                }

                // The house-number step above runs before this object is built from the text, so
                // the comma it inserts is part of the text the object gets.
                GeoAddress geoAddress = new GeoAddress(address);

                if (!geoAddress.IsEmpty)
                {
                    String message = String.Empty;

                    List<GeocoderMatch> geocoderMatches = this.mapViewer.GeocodingManager.Geocode(
                        geoAddress, true, out message);

                    if (geocoderMatches != null)
                    {
                        if (geocoderMatches.Count > 1 || !String.IsNullOrEmpty(message))
                        {
                            // Both the form and its frame are obtained from the form factory, so
                            // the same form may already be open; in that case it is only brought
                            // to front.
                            IGeoForm<Obvetor.MapaSTv3.Gui.Frames.Geocoding.GalneniaGeocodingFrame> geocodingForm =
                                GuiFramework.FormFactory.GetForm<
                                    Obvetor.MapaSTv3.Gui.Frames.Geocoding.GalneniaGeocodingFrame>();

                            // The frame gets the viewer's geocoding manager and highlight layer,
                            // so choices made in the list are highlighted on this map.
                            geocodingForm.Frame.GeocodingManager = this.mapViewer.GeocodingManager;

                            geocodingForm.Frame.HighlightLayer =
                                this.mapViewer.OverlaysManager.InternalOverlay.HighlightLayer;

                            // The form's input fields are hidden because the address was already
                            // entered here; the form is used only to present and pick matches.
                            geocodingForm.Frame.InputFieldsVisible = false;

                            if (!geocodingForm.Visible)
                            {
                                geocodingForm.Show(this);
                            }
                            else
                            {
                                geocodingForm.BringToFront();
                            }

                            // The list is loaded after the form is shown or brought forward, and
                            // the message goes to the form rather than to a warning box.
                            geocodingForm.Frame.LoadMatchList(geocoderMatches, message);
                        }
                        else if (geocoderMatches.Count == 1 && geocoderMatches[0].Location != null)
                        {
                            if (geocoderMatches[0].Address != null)
                            {
                                // When the match has an address, a feature is built from the
                                // location with the address column values attached; otherwise only
                                // the bare shape is highlighted.
                                this.mapViewer.OverlaysManager.InternalOverlay.HighlightLayer.Highlight(
                                    new Feature[] { geocoderMatches[0].Location.GetFeature(
                                        geocoderMatches[0].Address.ToColumnValues()) }, false, true);
                            }
                            else
                            {
                                this.mapViewer.OverlaysManager.InternalOverlay.HighlightLayer.Highlight(
                                    new BaseShape[] { geocoderMatches[0].Location }, false, true);
                            }
                        }
                        else
                        {
                            this.mapViewer.ShowMessage(GeoMessageKind.Information,
                                "Wyszukiwanie nie zwróciło wyników.");
                        }
                    }
                }
            }

        #endregion

        #region State

            /// <summary>
            /// Pobiera obiekt stanu formatki w postaci obiektu MapMainFormState.
            /// </summary>
            /// <returns>
            /// Obiekt stanu formatki w postaci obiektu 
            /// <see cref="MapMainFormState">MapMainFormState</see>, serializowanego do xml-a.
            /// </returns>
            /// <filterpriority>1</filterpriority>
            public override string GetCustomStateObject()
            {
                // Saving the printing settings here is a side effect of state capture: each time
                // the form state is requested, the printing entry is saved as well.
                CoreFramework.UserConfig.PrintingEntry.Save();

                MapMainFormState state = new MapMainFormState();
                    // Empty editors are stored as defaults: an empty search string, the Contains
                    // condition, and DateTime.MinValue for the service area time.
                    state.SearchValue = (this.edtSearchValue.EditValue != null) ?
                        this.edtSearchValue.EditValue.ToString() : String.Empty;

                    state.SearchCondition = (this.edtSearchCondition.EditValue != null) ?
                        (SearchCondition)Convert.ToInt64(this.edtSearchCondition.EditValue) :
                        SearchCondition.Contains;

                    state.InfoZoomFactor = this.ctrlInfo.ZoomFactor;

                    state.ServiceAreaTime = (this.edtServiceAreaTime.EditValue != null) ?
                        Convert.ToDateTime(this.edtServiceAreaTime.EditValue) :
                        DateTime.MinValue;

                    // The dock and ribbon toolbar layouts are stored as text inside the XML state
                    // and restored with the matching Deserialize call in ApplyCustomStateObject.
                    state.DockManagerLayout = MainGeoFormManager.SerializeLayoutToText(
                        this.dockManager);

                    state.RibbonToolbarLayout = MainGeoFormManager.SerializeLayoutToText(
                        this.rbnMain.Toolbar);

                    state.RibbonToolbarLocation = this.rbnMain.ToolbarLocation;
                    state.RibbonMinimized = this.rbnMain.Minimized;

                return XmlSerializationHelper.SerializeObject(state, typeof(MapMainFormState));
            }

            /// <summary>
            /// Ustawia stan formatki na podstawie serializowanego obiektu MapMainFormState.
            /// </summary>
            /// <param name="xml">Obiekt stanu formatki w postaci serializowanego do xml-a obiektu
            /// <see cref="MapMainFormState">MapMainFormState</see>.</param>
            /// <filterpriority>1</filterpriority>
            public override void ApplyCustomStateObject(string xml)
            {
                // Anything that does not deserialize to MapMainFormState becomes null, and the
                // whole restore is then skipped.
                MapMainFormState state =
                    XmlSerializationHelper.DeserializeObject(xml, typeof(MapMainFormState)) as MapMainFormState;

                if (state != null)
                {
                    this.edtSearchValue.EditValue = state.SearchValue;
                    // The condition is written back as Int64, the same numeric form
                    // GetCustomStateObject and FindFeatures read from this editor.
                    this.edtSearchCondition.EditValue = (Int64)state.SearchCondition;
                    this.ctrlInfo.ZoomFactor = state.InfoZoomFactor;
                    this.edtServiceAreaTime.EditValue = state.ServiceAreaTime;

                    // load eventual dock panels layout
                    if (!this.interactiveLoading ||
                        GeoMessageBox.ShowQuestion("Anulować ładowanie rozmieszczenia okien?") ==
                            System.Windows.Forms.DialogResult.No)
                    {
                        MainGeoFormManager.DeserializeLayoutFromText(
                            this.dockManager, state.DockManagerLayout);

                        MainGeoFormManager.DeserializeLayoutFromText(
                            this.rbnMain.Toolbar, state.RibbonToolbarLayout);

                        this.rbnMain.ToolbarLocation = state.RibbonToolbarLocation;
                        this.rbnMain.Minimized = state.RibbonMinimized;
                    }

                    // zawsze przywracamy default-owe nazwy paneli dokowania - to z serializacji bywa
                    //  zmienione (na nazwy zlokalizowane wedle kultury, co nie chcemy)
                    this.dockPnlLayers.Text = "Menedżer warstw";
                    // These panel captions are reset whether or not the layout was applied, and
                    // after it, so a caption stored in the layout does not remain.
                    this.dockPnlFeatures.Text = "Menedżer obiektów";

                    // hackiem usuwamy tez panel "Znalezione", po zresetowaniu mechanizmu okien nie ma
                    //  potrzeby wyswietlania go od razu na starcie
                    DockPanel findResultPanel = dockManager.Panels
                        .Cast<DockPanel>()
                        .Where(item => item.Text == "Znalezione")
                        .FirstOrDefault();
                    // The panel is searched by its caption, first among visible panels and then
                    // among hidden ones. It is removed after the layout is restored, so a copy
                    // that the layout recreated is removed as well.
                    if (findResultPanel == null)// nie wyświetlany
                        findResultPanel = dockManager.HiddenPanels
                            .Cast<DockPanel>()
                            .Where(item => item.Text == "Znalezione")
                            .FirstOrDefault();
                    if (findResultPanel != null)
                        dockManager.RemovePanel(findResultPanel);
                }
            }

        #endregion

        #region Map events

            /// <summary>
            /// Returns an overlay of type T for adding content and makes sure it is visible. The
            /// overlay selected in the tree is used only if its runtime type is exactly T.
            /// Otherwise the first overlay in the viewer assignable to T is used, and if there is
            /// none a new T named defaultName is created and appended.
            /// </summary>
            private LayerOverlayWrp GetLayerOverlay<T>(String defaultName) where T : LayerOverlayWrp
            {
                LayerOverlayWrp layerOverlay = this.ctrlLayersManager.LayersTree.GetSelectedOverlay();

                if (layerOverlay == null || layerOverlay.GetType() != typeof(T))
                {
                    layerOverlay = this.mapViewer.OverlaysManager.Overlays.OfType<T>().FirstOrDefault();

                    if (layerOverlay == null)
                    {
                        // The type is created with its parameterless constructor. The new overlay
                        // is appended directly without refreshing the layers tree here.
                        layerOverlay = Activator.CreateInstance(typeof(T)) as LayerOverlayWrp;
                            layerOverlay.Name = defaultName;

                        this.mapViewer.OverlaysManager.Overlays.Add(layerOverlay);
                    }
                }

                // Show is called only for hidden overlays, so a visible one is left as it is.
                if (!layerOverlay.IsVisible)
                {
                    layerOverlay.Show();
                }

                return layerOverlay;
            }

            /// <summary>
            /// Wires event handlers and filter settings into newly added layers. Swd feature layers
            /// are set up only while their feature source is not yet initialized. WMS raster layers
            /// always get download progress handlers.
            /// </summary>
            private void InitializeLayers(IEnumerable<LayerWrp> layers)
            {
                // ToList takes a snapshot of the matching layers before any of them is changed in
                // the loop.
                foreach (SwdFeatureLayerWrp swdFeatureLayer in layers.OfType<SwdFeatureLayerWrp>().ToList())
                {
                    if (!swdFeatureLayer.FeatureSource.IsInitialized)
                    {
                        // Each handler is removed before it is added, so a source prepared more
                        // than once still calls each handler once.
                        swdFeatureLayer.FeatureSource.FeaturesModified -= SwdFeatureSource_FeaturesModified;
                        swdFeatureLayer.FeatureSource.FeaturesModified += SwdFeatureSource_FeaturesModified;

                        swdFeatureLayer.FeatureSource.FeaturesReloading -= SwdFeatureSource_FeaturesReloading;
                        swdFeatureLayer.FeatureSource.FeaturesReloading += SwdFeatureSource_FeaturesReloading;

                        swdFeatureLayer.FeatureSource.FeaturesReloaded -= SwdFeatureSource_FeaturesReloaded;
                        swdFeatureLayer.FeatureSource.FeaturesReloaded += SwdFeatureSource_FeaturesReloaded;

                        // Inicjujemy TimeFilterSection ustawiając mu ServiceTimeProvider
                        TimeFilterSection timeFilterSection = swdFeatureLayer.FeatureSource.Filter.FilterSections
                            .FirstOrDefault(item => item is TimeFilterSection) as TimeFilterSection;

                        if (timeFilterSection != null)
                        {
                            // The time filter section gets the framework's service time provider
                            // when the source's filter has such a section.
                            timeFilterSection.ServiceTimeProvider = CoreFramework.ServiceTimeProvider;
                        }

                        // Inicjujemy SisFilterSection, aby wiedział, czy wyświetlać sisy potomne i obce
                        SisFilterSection sisFilterSection = swdFeatureLayer.FeatureSource.Filter.FilterSections
                            .FirstOrDefault(item => item is SisFilterSection) as SisFilterSection;

                        if (sisFilterSection != null)
                        {
                            // Child and other-unit Sis entries are enabled only when the logged
                            // user holds the matching certificates.
                            sisFilterSection.ChildSisEnabled = CoreFramework.LoggedUser.HasCertificate(MapModule.AvluChildUnits);
                            sisFilterSection.OtherSisEnabled = CoreFramework.LoggedUser.HasCertificate(MapModule.AvluOtherUnits);
                        }

                        // Only Sis feature sources take the configured visibility of outdated Sis
                        // entries.
                        if (swdFeatureLayer.FeatureSource is SisFeatureSourceWrp)
                        {
                            (swdFeatureLayer.FeatureSource as SisFeatureSourceWrp).OutdatedSisEnabled = 
                                GuiFramework.MapConfigEntry.MapConfig.General.OutdatedSisVisible;
                        }
                    }
                }

                foreach (Obvetor.MapaSTv3.Core.Layers.WmsRasterLayerWrp wmsRasterLayer in layers.OfType<WmsRasterLayerWrp>().ToList())
                {
                    // These handlers report the raster source's download start, end and per-tile
                    // progress to the form.
                    wmsRasterLayer.RasterSource.Downloading += WmsRasterSource_Downloading;
                    wmsRasterLayer.RasterSource.Downloaded += WmsRasterSource_Downloaded;
                    wmsRasterLayer.RasterSource.TileDownloaded += WmsRasterSource_TileDownloaded;
                }
            }

        #endregion

        #region XACC events

            /// <summary>
            /// Handles an XACC dispatch frame. A DISPATCH_ASSIGNED command makes Sis layers reload
            /// the feature of the dispatch's bsis, but only for the MSSQL provider. Other commands
            /// are ignored.
            /// </summary>
            public void XACC_ProcessDispatchFrame(object obj, FrameDataEventArgs args)
            {
                // samodzielny kontakt z BD, pomijamy zdarzenia po zdarzeniach LOGGEDOUT
                if(this.IsDisposed || this.Disposing || this.LoggingOut)
                    return;

                // The handler itself queries the database (see the maps service call below), so it
                // runs only when the provider kind is MSSQL.
                if (FactoryProvider.DBProviderKind == ObvetorDBProviderKind.MSSQL)
                {
                    // The frame data is cast directly, so any payload other than XDispatchData
                    // throws here.
                    var xDispatchData = (XDispatchFrame.XDispatchData)args.FrameData;
                    switch (xDispatchData.CommandNumber)
                    {
                        case XCommand.DISPATCH_ASSIGNED:
                            // Layers whose id (compared as a string) is in reloadingLayerIds are
                            // skipped, as are layers with no features loaded yet. This limits the
                            // reload to layers already showing data.
                            IEnumerable<SisFeatureLayerWrp> updatedLayers =
                                this.mapViewer.OverlaysManager.GetLayers<SisFeatureLayerWrp>(item =>
                                    !this.reloadingLayerIds.Any(r => r.Equals(item.Id.ToString()))
                                    && item.FeatureSource.GetCount() > 0); // załadujemy je tylko jak już mają wczytane cokolwiek

                            if (updatedLayers.Any())
                            {
                                List<long> dispatchIdList = new List<long>();
                                // The service lookup runs only when at least one layer qualifies.
                                // A null id leaves the list empty, and no layer is reloaded.
                                long? bsisId = ServicesFactory.GetMapsService().GetBsisIdByDispatchId(xDispatchData.RecordID);
                                if (bsisId.HasValue)
                                    dispatchIdList.Add(bsisId.Value);
                                foreach (SisFeatureLayerWrp layer in updatedLayers)
                                {
                                    if (dispatchIdList.Any())
                                    {
                                        // filtrowane - przeładowujemy tylko przeciecie z ewentualnym filtrem
                                        if (layer.FeatureSource.Filter.Mode == SwdFilterMode.Identifiers)
                                        {
                                            // A layer filtered by identifiers reloads only ids
                                            // that are also in its filter; if the bsis id is not
                                            // in the filter, the intersection is empty.
                                            layer.FeatureSource.ReloadFeatures(
                                                dispatchIdList.Intersect(layer.FeatureSource.Filter.Ids));
                                        }
                                        else
                                        {
                                            // Layers not filtered by identifiers reload the bsis
                                            // feature directly.
                                            layer.FeatureSource.ReloadFeatures(dispatchIdList);
                                        }
                                    }
                                }
                            }

                            break;
                    }
                }
            }

        #endregion

    #endregion
}
//====================================================================================================
}//end of namespace Obvetor.MapaSTv3
