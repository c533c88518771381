/*
 * Hosts the layers tree between two toolbars, one of actions and one of flag check items, plus a
 * context menu. Each tree selection change recomputes which items are enabled and checked. A flag
 * item is checked only when every selected target already has that flag. Clicking an item writes
 * its value to the selected layers or overlays, then raises FlagChanged. Visibility, zoom,
 * highlight and refresh work goes through MapViewer, and several handlers skip that work when it
 * is null. The tree's refresh, action and state-image events are passed on unchanged, and a
 * settings dialog's saves refresh the tree and the map according to which pages were saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Design;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using ObvetorGeo = Obvetor.Geo;
using ObvetorGeoGui = Obvetor.Geo.Gui;
using ObvetorGeoGuiHlprs = Obvetor.Geo.Gui.Helpers;
using ObvetorGeoGuiCntrls = Obvetor.Geo.Gui.Controls;
using ObvetorGeoGuiEdtrs = Obvetor.Geo.Gui.Controls.Editors;
using ObvetorGeoGuiTl = Obvetor.Geo.Gui.Controls.TreeList;
using ObvetorMsts = Obvetor.MapaSTv3;
using ObvetorMstsCore = Obvetor.MapaSTv3.Core;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using ThinkGeo.MapSuite.Core;
using ObvetorMstsCoreDrw = Obvetor.MapaSTv3.Core.Drawing;
using ObvetorMstsData = Obvetor.MapaSTv3.Data;
using ObvetorMstsGui = Obvetor.MapaSTv3.Gui;
using ObvetorMstsGuiFrms = Obvetor.MapaSTv3.Gui.Forms;
using ObvetorMstsGuiStng = Obvetor.MapaSTv3.Gui.Frames.Settings;
using ObvetorMstsGuiStngCmn = Obvetor.MapaSTv3.Gui.Frames.Settings.Common;
using ObvetorMstsGuiStngPgs = Obvetor.MapaSTv3.Gui.Frames.Settings.Pages;

using DevExpress.Utils.Design;
using Obvetor.MapaSTv3.Core.Overlays;
using Obvetor.MapaSTv3.Gui.Controls.Features;
using Obvetor.MapaSTv3.Gui.Controls.Map;
using Obvetor.MapaSTv3.Core.Drawing.ZoomLevel;
using Obvetor.MapaSTv3.Core.Drawing.Styles;
using Obvetor.MapaSTv3.Core.Configuration.Global;
using Obvetor.MapaSTv3.Gui.Framework;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Gui.Controls.Layers;
using Obvetor.MapaSTv3.Gui.Properties;

namespace Obvetor.MapaSTv3.Gui.Controls.Layers
{
    public partial class LayersManagerControl : DevExpress.XtraEditors.XtraUserControl
    {
        #region Enums

        /// <summary>
        /// Flagi menedżera warstw
        /// </summary>
        public enum LayersManagerFlag
        {
            /// <summary>
            /// Pokaż w Menedżerze Obiektów
            /// </summary>
            ShowInFeaturesManager,
            /// <summary>
            /// Pokazuj informacje
            /// </summary>
            ShowInformations,
            /// <summary>
            /// Podlega selekcji
            /// </summary>
            Selectable,
            /// <summary>
            /// Pokazuj podpowiedzi
            /// </summary>
            ShowToolTips,
            /// <summary>
            /// Pokaż style tekstu
            /// </summary>
            ShowText,
            /// <summary>
            /// Drukowalna
            /// </summary>
            Printable,
            /// <summary>
            /// Buforowanie
            /// </summary>
            BufferEnabled
        }

        #endregion //Enums

        #region Constructors

        /// <summary>
        /// Tworzy nową instancję klasy <see cref="LayersManagerControl"/>
        /// </summary>
        public LayersManagerControl()
        {
            // Must run before GuiMode is assigned, because ApplyGuiMode sets properties on
            // btnRemove, btnMoveUp and btnMoveDown, which this call creates.
            InitializeComponent();

            // Goes through the property, so ApplyGuiMode runs only if Advanced differs from the
            // field's current value.
            GuiMode = GuiMode.Advanced;
        }

        #endregion //Constructors

        #region Events

        /// <summary>
        /// Wystąpiło odświeżenie danych
        /// </summary>
        public event EventHandler DataSourceRefreshed;

        /// <summary>
        /// Zmiana flagi
        /// </summary>
        public event LayersManagerFlagChangedEventHandler FlagChanged;

        /// <summary>
        /// Uruchomiono akcję
        /// </summary>
        public event LayersTreeManagerActionExecuteEventHandler ActionExecuting;

        /// <summary>
        /// Wykonano akcję
        /// </summary>
        public event LayersTreeManagerActionExecuteEventHandler ActionExecuted;

        /// <summary>
        /// Wystąpiło odniesienie do ikony węzła w drzewie
        /// </summary>
        public event GetStateImageEventHandler GetNodeImage;
        #endregion //Events

        #region Event management

        #region FlagChanged

        /// <summary>
        /// Wyzwala zdarzenie <see cref="FlagChanged"/>
        /// </summary>
        /// <param name="args">Argumenty zdarzenia</param>
        protected virtual void OnFlagChanged(LayersManagerFlagChangedEventArgs args)
        {
            // With no subscribers nothing is raised. It is called only at the end of
            // ChckLayersManagerFlag_ItemClick, after the new flag value has been written to the
            // selection.
            if (FlagChanged != null)
                FlagChanged(this, args);
        }

        #endregion //FlagChanged

        #endregion //Event management

        #region Properties

        #region GuiMode

        /// <summary>
        /// Backing field; BtnSettings_ItemClick and TreeLayers_SelectionChanged read it directly
        /// instead of the property.
        /// </summary>
        private GuiMode guiMode;
        /// <summary>
        /// Tryb aplikacji
        /// </summary>
        [DefaultValue(GuiMode.Advanced)]
        public GuiMode GuiMode
        {
            get { return guiMode; }
            set
            {
                // Assigning the current mode again does nothing, so button visibility is
                // recomputed only on a real change.
                if (guiMode != value)
                {
                    guiMode = value;
                    ApplyGuiMode();
                }
            }
        }

        #endregion //GuiMode

        #region NodeImageList

        /// <summary>
        /// Kept here as well as on the tree. In design mode the value stays only here and
        /// treeLayers is left untouched.
        /// </summary>
        private Object nodeImageList;
        /// <summary>
        /// List of images that can be shown in the check node editor.
        /// </summary>
        [TypeConverter(typeof(ImageCollectionImagesConverter))]
        [DefaultValue(null)]
        public Object NodeImageList
        {
            get { return nodeImageList; }
            set
            {
                if (nodeImageList != value)
                {
                    nodeImageList = value;

                    // At run time every change is forwarded to treeLayers.StateImageList.
                    if (!DesignMode)
                        treeLayers.StateImageList = nodeImageList;
                }
            }
        }

        #endregion //NodeImageList

        #region PopupMenu

        /// <summary>
        /// Starts as null, while the designer gives treeLayers the built-in menu. Setting a menu
        /// here replaces the tree's menu at run time, and setting null afterwards leaves the tree
        /// with no menu rather than the built-in one.
        /// </summary>
        private ObvetorGeoGuiEdtrs.PopupMenuEx popupMenu;
        /// <summary>
        /// Popup menu tree managera
        /// </summary>
        [DefaultValue(null)]
        public ObvetorGeoGuiEdtrs.PopupMenuEx PopupMenu
        {
            get { return popupMenu; }
            set
            {
                if (popupMenu != value)
                {
                    popupMenu = value;

                    if (!DesignMode)
                        treeLayers.PopupMenu = popupMenu;
                }
            }
        }

        #endregion //PopupMenu

        #region LayersTree

        /// <summary>
        /// Control prezentujący drzewo warstw
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public LayersTree LayersTree { get { return treeLayers; } }

        #endregion //LayersTree

        #region FeaturesManager

        /// <summary>
        /// Used only after the ShowInFeaturesManager flag changes, to refresh its global grid; when
        /// null, that refresh is skipped.
        /// </summary>
        private ObvetorMsts.Gui.Controls.Features.FeaturesManagerControl featuresManager;
        /// <summary>
        /// Menedżer Obiektów
        /// </summary>
        [DefaultValue(null)]
        public ObvetorMsts.Gui.Controls.Features.FeaturesManagerControl FeaturesManager
        {
            get { return featuresManager; }
            set
            {
                if (featuresManager != value)
                {
                    featuresManager = value;
                }
            }
        }

        #endregion //FeaturesManager

        #region MapViewer

        /// <summary>
        /// Precondition: BtnSettings_ItemClick and BtnCollapseExpand_ItemClick use this without a
        /// null check, so it must be assigned before those buttons are used. The other handlers
        /// skip their map work when it is null.
        /// </summary>
        private ObvetorMsts.Gui.Controls.Map.WinformsMapEx mapViewer;
        /// <summary>
        /// Kontrolka mapy.
        /// </summary>
        [DefaultValue(null)]
        public ObvetorMsts.Gui.Controls.Map.WinformsMapEx MapViewer
        {
            get { return mapViewer; }
            set
            {
                if (mapViewer != value)
                {
                    mapViewer = value;
                }
            }
        }


        #endregion //MapViewer

        #region LayersTreeExpanded

        /// <summary>
        /// Odczytuje lub ustawia stanrozwinięcia wszystkich węzłów drzewa warstw.
        /// </summary>
        [DefaultValue(null)]
        public bool? LayersTreeExpanded
        {
            // Derived from the two check-style buttons: Expand down gives true, Collapse down
            // gives false, and neither down gives null. The setter and the click handler release
            // the other button, so both are never left down.
            get
            {
                if (btnExpand.Down) return true;
                else if (btnCollapse.Down) return false;
                else return null;
            }
            set
            {
                // Null releases both buttons and leaves the tree's current expand state as it is.
                if (value == null)
                {
                    btnExpand.Down = false;
                    btnCollapse.Down = false;
                    return;
                }

                // Unlike a button click, this setter does not write the state to the overlays
                // manager and does not save the project.
                if (value.Value)
                {
                    btnExpand.Down = true;
                    btnCollapse.Down = false;
                    treeLayers.ExpandAll();
                }
                else
                {
                    btnExpand.Down = false;
                    btnCollapse.Down = true;
                    treeLayers.CollapseAll();
                }
            }
        }

        #endregion //LayersTreeExpanded

        #endregion //Properties

        #region Methods

        #region ApplyGuiMode

        private void ApplyGuiMode()
        {
            // Any mode other than Advanced hides the editing buttons for remove and move. Settings
            // visibility is decided per selection in TreeLayers_SelectionChanged.
            BarItemVisibility btnVisibility = GuiMode == GuiMode.Advanced ? BarItemVisibility.Always : BarItemVisibility.Never;

            // Only Visibility is changed here; Enabled for these buttons still follows the
            // selection.
            btnRemove.Visibility = btnVisibility;
            btnMoveUp.Visibility = btnVisibility;
            btnMoveDown.Visibility = btnVisibility;
        }

        #endregion //ApplyGuiMode

        #endregion //Methods

        #region EventHnadlers

        private void BtnSettings_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Only the first selected layer and the first selected overlay are used. When both
            // exist, the layer is the subject of the form.
            LayerWrp layer = treeLayers.GetSelectedLayers().FirstOrDefault();
            LayerOverlayWrp overlay = treeLayers.GetSelectedOverlays().FirstOrDefault();

            if (layer != null)
            {
                // A closed layer is opened before its settings form is built.
                if (layer.IsOpen == false)
                    layer.Open();
            }

            // Passes the current mode and the map's current extent along with the chosen layer or
            // overlay.
            ObvetorMstsGuiFrms.IGeoForm<ObvetorMstsGuiStng.SettingsBrowserFrame> settingsForm = GuiFramework.FormFactory
                .GetSettingsForm((layer == null) ? overlay : layer, guiMode, mapViewer.CurrentExtent);

            if (settingsForm != null)
            {
                // Subscribed before the dialog is shown, so saves made while it is open, with
                // Apply enabled or on OK, reach SettingsForm_SettingsSaved.
                settingsForm.Frame.PagesManager.SettingsSaved += SettingsForm_SettingsSaved;

                settingsForm.Frame.ApplyEnabled = true;

                // Settings are saved explicitly only when the dialog returns OK.
                if (settingsForm.ShowDialog() == DialogResult.OK)
                    settingsForm.Frame.PagesManager.SaveSettings();
            }
        }

        #region Layers

        private void BtnRemove_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The selection is copied to a list first, so RemoveNodes gets a fixed set of nodes
            // rather than the live Selection collection.
            treeLayers.RemoveNodes(
                treeLayers.Selection
                    .Cast<TreeListNode>()
                    .ToList());
        }

        private void BtnMoveUpDown_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Only the focused node moves, even when several nodes are selected. Both buttons
            // share this handler and are told apart by e.Item.
            TreeListNode node = treeLayers.FocusedNode;

            if (node != null)
            {
                if (e.Item == btnMoveUp)
                    treeLayers.MoveNodeUp(node);

                else if (e.Item == btnMoveDown)
                    treeLayers.MoveNodeDown(node);
            }
        }

        #endregion //Layers

        #region Actions

        private void BtnCollapseExpand_ItemClick(object sender, ItemClickEventArgs e)
        {
            // These are check-style buttons, and Down is read as their new state. Pressing
            // Collapse collapses all nodes and stores false. Releasing it leaves the nodes as they
            // are and stores null.
            if (e.Item == btnCollapse)
            {
                if (btnCollapse.Down) treeLayers.CollapseAll();

                btnExpand.Down = false;
                // The state is stored on the overlays manager and then written to the project
                // straight away.
                mapViewer.OverlaysManager.LayersTreeExpanded = btnCollapse.Down ? false : null;
                mapViewer.ProjectsManager.SaveMapToProject();
            }
            else if (e.Item == btnExpand)
            {
                // Mirrors the Collapse branch: pressing Expand stores true, and releasing it
                // stores null.
                if (btnExpand.Down) treeLayers.ExpandAll();

                btnCollapse.Down = false;
                mapViewer.OverlaysManager.LayersTreeExpanded = btnExpand.Down ? true : null;
                mapViewer.ProjectsManager.SaveMapToProject();
            }
        }

        private void BtnShowHideAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Acts on one selected overlay only. Show All and Hide All share this handler, and
            // state stays false unless the item is btnShowAll.
            LayerOverlayWrp overlay = treeLayers.GetSelectedOverlay();

            if (overlay != null)
            {
                Boolean state = false;

                if (e.Item == btnShowAll)
                {
                    // Show All makes the overlay itself visible as well. Hide All changes only the
                    // layers and leaves the overlay visible.
                    overlay.Show();
                    state = true;
                }

                // Covers only the overlay's own Layers list.
                overlay.Layers.ForEach(
                    item =>
                    {
                        item.IsVisible = state;
                    });

                // The tree is refreshed so its check boxes show the new visibility. The map
                // redraws only this overlay, and only when a map is assigned.
                treeLayers.RefreshDataSource();

                if (mapViewer != null)
                    mapViewer.Refresh(overlay);
            }
        }

        /// <summary>
        /// Each layer is flipped on its own: visibilities true, false, true become false, true,
        /// false. The overlay is forced visible so the result can show on the map.
        /// </summary>
        private void BtnInvertAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LayerOverlayWrp overlay = treeLayers.GetSelectedOverlay();

            if (overlay != null)
            {
                overlay.Show();
                overlay.Layers.ForEach(
                    item =>
                    {
                        item.IsVisible = !item.IsVisible;
                    });

                treeLayers.RefreshDataSource();

                if (mapViewer != null)
                    mapViewer.Refresh(overlay);
            }
        }

        private void BtnZoomTo_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (mapViewer == null)
                return;

            // A selected layer takes priority over a selected overlay, and only the first of each
            // list is used.
            List<ObvetorMstsCore.Layers.LayerWrp> layers = treeLayers.GetSelectedLayers();
            List<ObvetorMstsCore.Overlays.LayerOverlayWrp> overlays = treeLayers.GetSelectedOverlays();

            if (layers.Any())
            {
                ObvetorMstsCore.Layers.LayerWrp layer = layers.First();

                // Both the overlay and the layer are shown before zooming, so the target is drawn.
                // The tree is refreshed to show the new check state.
                layer.Overlay.Show();
                layer.Show();

                treeLayers.RefreshDataSource();

                mapViewer.ExtentManager.ZoomToLayer(layer);
            }
            else if (overlays.Any())
            {
                LayerOverlayWrp overlay = overlays.First();

                overlay.Show();

                treeLayers.RefreshDataSource();

                // With no layers selected, the first selected overlay is shown and the map zooms
                // to it. With neither selected, nothing happens.
                mapViewer.ExtentManager.ZoomToOverlay(overlay);
            }
        }

        private void BtnHighlight_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (mapViewer == null) return;

            List<ObvetorMstsCore.Layers.LayerWrp> layers = treeLayers.GetSelectedLayers();

            if (layers.Any())
            {
                // Only the first selected layer is highlighted. The context menu hides this item
                // for overlay nodes.
                ObvetorMstsCore.Layers.LayerWrp layer = layers.First();

                // An in-memory layer with a feature source highlights all its visible features.
                // Any other layer highlights its bounding box as a single shape.
                if (layer is InMemoryFeatureLayerWrp && (layer as InMemoryFeatureLayerWrp).FeatureSource != null)
                    mapViewer.OverlaysManager.InternalOverlay.HighlightLayer.Highlight((layer as InMemoryFeatureLayerWrp).FeatureSource.GetAllVisibleFeatures(), true);
                else
                    mapViewer.OverlaysManager.InternalOverlay.HighlightLayer.Highlight(new BaseShape[] { layer.GetBoundingBox() }, true);
            }
        }

        private void BtnOverlaySaveToFile_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Each selected overlay is serialized to XML under the root name layerOverlay and
            // offered in its own save dialog. The dialog suggests the overlay's name, uses filter
            // index 1 and writes Unicode text, so two selected overlays open two dialogs.
            IEnumerable<LayerOverlayWrp> overlays = treeLayers.GetSelectedOverlays();

            if (overlays.Any())
            {
                foreach (LayerOverlayWrp overlay in overlays)
                    ObvetorGeoGuiHlprs.FileDialogHelper.SaveFile(
                        Geo.Common.Helpers.XmlSerializationHelper.DocumentToText(
                            Geo.Common.Helpers.XmlSerializationHelper.Serialize(overlay, "layerOverlay")),
                        overlay.Name, GuiStatements.FILE_FILTER_LAYER_OVERLAY, 1, Encoding.Unicode);
            }
            else
            {
                // With no overlay selected, a warning is shown, but only when a map is assigned.
                if (mapViewer != null)
                    mapViewer.ShowMessage(Geo.Common.GeoMessageKind.Warning, "Nie wybrano przynajmniej jednej powłoki w oknie menedżera warstw.");
            }
        }

        #endregion //Actions

        #region Flags

        private void ChckLayersManagerFlag_ItemClick(object sender, ItemClickEventArgs e)
        {
            // One handler serves all seven flag items. Checked already holds the item's new value
            // when it runs, and that value is written to every selected target.
            BarCheckItem checkItem = e.Item as BarCheckItem;
            // Swd overlays are left out of the buffer target list; SelectionChanged also disables
            // the buffer item whenever one of them is selected.
            List<LayerOverlayWrp> selectedOverlays = treeLayers.GetSelectedOverlays().Where(item => (item is SwdLayerOverlayWrp) == false).ToList();
            List<LayerWrp> selectedLayers = treeLayers.GetSelectedLayers();
            // The four feature flags and the text flag apply only to feature layers. Printable
            // applies to every selected layer, including non-feature ones.
            List<FeatureLayerWrp> selectedFeatureLayers = selectedLayers.OfType<FeatureLayerWrp>().ToList();

            // Initial value, replaced by the branch that matches the clicked item.
            LayersManagerFlag flag = LayersManagerFlag.ShowInFeaturesManager;

            if (e.Item == chckShowInFeaturesManager)
            {
                flag = LayersManagerFlag.ShowInFeaturesManager;

                selectedFeatureLayers.ForEach(
                    item =>
                    {
                        item.IsVisibleInObjectsManager = checkItem.Checked;
                    });

                // The features manager grid is refreshed only for this flag, and only when a
                // features manager is assigned.
                if (featuresManager != null)
                    featuresManager.GlobalFeaturesGrid.RefreshDataSource();
            }
            else if (e.Item == chckShowInformations)
            {
                flag = LayersManagerFlag.ShowInformations;

                selectedFeatureLayers.ForEach(
                    item =>
                    {
                        item.IsInfoEnabled = checkItem.Checked;
                    });
            }
            else if (e.Item == chckSelectable)
            {
                flag = LayersManagerFlag.Selectable;

                selectedFeatureLayers.ForEach(
                    item =>
                    {
                        item.IsSelectable = checkItem.Checked;
                    });

            }
            else if (e.Item == chckShowToolTips)
            {
                flag = LayersManagerFlag.ShowToolTips;

                selectedFeatureLayers.ForEach(
                    item =>
                    {
                        item.IsToolTipsEnabled = checkItem.Checked;
                    });

            }
            else if (e.Item == chckShowText)
            {
                flag = LayersManagerFlag.ShowText;

                // Collects every text style from all custom zoom levels of all selected feature
                // layers. For example, two layers with three zoom levels each, each level holding
                // one text style, give six styles switched together.
                List<TextStyleWrp> styles =
                    selectedFeatureLayers
                        .SelectMany(item => item.ZoomLevelSet.CustomZoomLevels)
                        .SelectMany(item => item.CustomStyles)
                        .OfType<TextStyleWrp>()
                        .ToList();

                styles.ForEach(
                    item =>
                    {
                        item.IsActive = checkItem.Checked;
                    });

                // Each distinct overlay of the affected layers is redrawn once, with false as the
                // second argument.
                if (mapViewer != null)
                    mapViewer.Refresh(selectedFeatureLayers.Select(item => item.Overlay).Distinct(), false);
            }
            else if (e.Item == chckPrintable)
            {
                flag = LayersManagerFlag.Printable;

                selectedLayers.ForEach(
                    item =>
                    {
                        item.IsPrintable = checkItem.Checked;
                    });

            }
            else if (e.Item == chckBufferEnabled)
            {
                flag = LayersManagerFlag.BufferEnabled;

                // The buffer flag sets TileCacheEnabled on the non-Swd selected overlays. The tree
                // is then refreshed; chckShowText is disabled when any selected layer's overlay
                // has this enabled.
                selectedOverlays.ForEach(
                    item =>
                    {
                        item.TileCacheEnabled = checkItem.Checked;
                    });

                treeLayers.RefreshDataSource();
            }

            // Raised after the values are applied, even if the selection held no matching targets.
            OnFlagChanged(new LayersManagerFlagChangedEventArgs(flag, checkItem.Checked));
        }
        #endregion //Flags

        #region LayersTree events

        private void TreeLayers_SelectionChanged(object sender, EventArgs e)
        {
            // Recomputes the enabled and checked state of every toolbar item from the current
            // selection. Null lists are tolerated and count as an empty selection.
            List<LayerOverlayWrp> overlays = treeLayers.GetSelectedOverlays();
            List<LayerWrp> layers = treeLayers.GetSelectedLayers();
            List<FeatureLayerWrp> featureLayers = (layers != null) ? layers.OfType<FeatureLayerWrp>().ToList() : null;
            IEnumerable<TextStyleWrp> textStyles =
                (featureLayers != null) ?
                    featureLayers
                        .SelectMany(item => item.ZoomLevelSet.CustomZoomLevels)
                        .SelectMany(item => item.CustomStyles)
                        .OfType<TextStyleWrp>() :
                    null;

            // True when at least one overlay or layer is selected; it enables all six action
            // buttons.
            bool selected = (overlays != null && overlays.Any()) || (layers != null && layers.Any());

            btnRemove.Enabled = selected;
            btnMoveUp.Enabled = selected;
            btnMoveDown.Enabled = selected;
            btnSettings.Enabled = selected;
            btnCollapse.Enabled = selected;
            btnExpand.Enabled = selected;

            // Outside Advanced mode, Settings stays visible only when a selected Swd feature layer
            // has a filter in Precise mode.
            bool settingsVisible =
                guiMode == GuiMode.Advanced ||
                (
                    featureLayers != null &&
                    featureLayers.Any(item =>
                        item is SwdFeatureLayerWrp &&
                        (item as SwdFeatureLayerWrp).FeatureSource != null &&
                        (item as SwdFeatureLayerWrp).FeatureSource.Filter != null &&
                        (item as SwdFeatureLayerWrp).FeatureSource.Filter.Mode == ObvetorMstsCore.Sources.Filters.SwdFilterMode.Identifiers));

            btnSettings.Visibility = (settingsVisible) ? BarItemVisibility.Always : BarItemVisibility.Never;

            // Feature flags need at least one feature layer and no raster layer in the selection.
            // For example, two feature layers plus one raster layer disables them.
            bool layersSelected = 
                featureLayers != null &&
                featureLayers.Any() &&
                layers != null &&
                !layers.Any(item => item is RasterLayerWrp);

            chckShowInFeaturesManager.Enabled = layersSelected;
            chckShowInformations.Enabled = layersSelected;
            chckSelectable.Enabled = layersSelected;
            chckShowToolTips.Enabled = layersSelected;
            // Show Text also needs that no selected feature layer's overlay has tile caching on,
            // and that at least one text style exists among the selected layers.
            chckShowText.Enabled = layersSelected && featureLayers != null && !featureLayers.Any(item => item != null && item.Overlay != null && item.Overlay.TileCacheEnabled) && textStyles != null && textStyles.Any();
            chckPrintable.Enabled = layers != null && layers.Any();
            // The buffer item needs at least one selected overlay and no Swd overlay among them.
            chckBufferEnabled.Enabled = overlays != null && overlays.Any() && !overlays.OfType<SwdLayerOverlayWrp>().Any();
            // An item is checked only when every selected target has the flag set. If three layers
            // are selected and two are selectable, Selectable shows unchecked; clicking it sets
            // Checked true and makes all three selectable.
            chckShowInFeaturesManager.Checked = (chckShowInFeaturesManager.Enabled) ? featureLayers != null && featureLayers.All(item => item.IsVisibleInObjectsManager) : false;
            chckShowInformations.Checked = (chckShowInformations.Enabled) ? featureLayers != null && featureLayers.All(item => item.IsInfoEnabled) : false;
            chckSelectable.Checked = (chckSelectable.Enabled) ? featureLayers != null && featureLayers.All(item => item.IsSelectable) : false;
            chckShowToolTips.Checked = (chckShowToolTips.Enabled) ? featureLayers != null && featureLayers.All(item => item.IsToolTipsEnabled) : false;
            chckPrintable.Checked = (chckPrintable.Enabled) ? layers != null && layers.All(item => item.IsPrintable) : false;
            chckBufferEnabled.Checked = (chckBufferEnabled.Enabled) ? overlays != null && overlays.All(item => item.TileCacheEnabled) : false;
            // Disabled items are always shown unchecked, whatever the underlying values are.
            chckShowText.Checked = (chckShowText.Enabled) ? textStyles != null && textStyles.All(item => item.IsActive) : false;
        }

        private void TreeLayers_PopupMenuShowing(object sender, ObvetorGeoGuiTl.TreeListPopupShowingEventArgs args)
        {
            // A right-click on empty space leaves the selection and the menu items as they are.
            if (args.HitInfo.Node == null) return;

            // The clicked node replaces the selection, because the menu handlers act on the
            // selection.
            treeLayers.Selection.Set(args.HitInfo.Node);

            // Overlay nodes hide Highlight, and layer nodes hide Export to File.
            if (args.HitInfo.Node.Tag is ObvetorMstsCore.Overlays.OverlayWrp)
                args.BarItemsToHide.Add(btnHighlight);
            else if (args.HitInfo.Node.Tag is ObvetorMstsCore.Layers.LayerWrp)
                args.BarItemsToHide.Add(btnOverlaySaveToFile);
        }

        private void TreeLayers_DataSourceRefreshed(object sender, EventArgs args)
        {
            // Passes on the tree's event with the tree as sender, not this control. The handlers
            // below pass on the action and state-image events the same way.
            if (DataSourceRefreshed != null)
                DataSourceRefreshed(sender, args);
        }

        private void TreeLayers_ActionExecuting(object sender, ObvetorMsts.Gui.Controls.Layers.LayersTreeManagerActionExecuteEventArgs args)
        {
            if (ActionExecuting != null)
                ActionExecuting(sender, args);
        }

        private void TreeLayers_ActionExecuted(object sender, ObvetorMsts.Gui.Controls.Layers.LayersTreeManagerActionExecuteEventArgs args)
        {
            if (ActionExecuted != null)
                ActionExecuted(sender, args);
        }

        private void TreeLayers_GetStateImage(object sender, GetStateImageEventArgs args)
        {
            if (GetNodeImage != null)
                GetNodeImage(sender, args);
        }

        #endregion //LayersTree events


        #region SettingsForm events

        private void SettingsForm_SettingsSaved(object sender, ObvetorMstsGuiStngCmn.SettingsSavedEventArgs e)
        {
            // Checks the saved pages in a fixed order. The overlay general page wins, then any of
            // six layer pages, then the Swd layer page.
            Boolean treeRefresh = false;
            OverlayWrp overlay = null;

            // Only OverlayGeneralSettingsPage is matched, even though the variable has the base
            // page type.
            ObvetorMstsGuiStngPgs.OverlaySettingsPage overlaySettings = e.Items.OfType<ObvetorMstsGuiStngPgs.OverlayGeneralSettingsPage>().FirstOrDefault();

            if (overlaySettings != null)
            {
                treeRefresh = true;
                // An overlay page refreshes the tree and redraws that overlay.
                overlay = overlaySettings.Overlay;
            }
            else
            {
                ObvetorMstsGuiStngPgs.LayerSettingsPage layerSettings = e.Items.FirstOrDefault(item =>
                    item is ObvetorMstsGuiStngPgs.FeatureLayerGeneralSettingsPage ||
                    item is ObvetorMstsGuiStngPgs.FeatureLayerAppearanceSettingsPage ||
                    item is ObvetorMstsGuiStngPgs.RasterLayerGeneralSettingsPage ||
                    item is ObvetorMstsGuiStngPgs.RasterLayerAppearanceSettingsPage ||
                    item is ObvetorMstsGuiStngPgs.WmsRasterLayerSettingsPage ||
                    item is ObvetorMstsGuiStngPgs.ObvetorWmsRasterLayerSettingsPage
                    ) as ObvetorMstsGuiStngPgs.LayerSettingsPage;

                if (layerSettings != null)
                {
                    treeRefresh = true;
                    // A layer page refreshes the tree and redraws the layer's overlay.
                    overlay = layerSettings.Layer.Overlay;
                }
                else
                {
                    ObvetorMstsGuiStngPgs.SwdFeatureLayerSettingsPage swdSettings = e.Items.FirstOrDefault(item => item is ObvetorMstsGuiStngPgs.SwdFeatureLayerSettingsPage) as ObvetorMstsGuiStngPgs.SwdFeatureLayerSettingsPage;

                    // The Swd page only reloads the layer's features; the tree and the map are not
                    // refreshed here.
                    if (swdSettings != null)
                        swdSettings.Layer.FeatureSource.ReloadFeatures();
                }
            }

            if (treeRefresh)
                treeLayers.RefreshDataSource();

            // The map redraw runs only when a page supplied an overlay and a map is assigned.
            if(overlay != null && mapViewer != null)
                mapViewer.Refresh(overlay);
        }

        #endregion //SettingsForm events

        #endregion //EventHnadlers
    }
}
