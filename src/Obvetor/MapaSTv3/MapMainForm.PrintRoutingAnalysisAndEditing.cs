/*
 * Handlers for the main form's ribbon buttons covering printing and export, routing and service
 * areas, analysis windows, editable-layer editing and conversion, style and template managers, and
 * URL and database connection managers. Most handlers get a form from GuiFramework.FormFactory,
 * fill its Frame with the map viewer, a config entry or the selected layers, and show it either
 * modally or as an owned, non-modal window. Printing and routing work is passed to
 * mapViewer.PrintingManager and mapViewer.RoutingManager. Layer-changing actions read the current
 * selection from ctrlLayersManager.LayersTree and put their resulting layers back on the map
 * through AddLayers.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Obvetor.ObraTix.GUIFramework;

using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Layers.Factory;
using Obvetor.MapaSTv3.Core.Printing;
using Obvetor.MapaSTv3.Core.Routing;
using Obvetor.MapaSTv3.Gui;
using Obvetor.MapaSTv3.Gui.Framework;
using Obvetor.MapaSTv3.Gui.Frames.Analysis;
using Obvetor.MapaSTv3.Gui.Frames.Drawing.Styles;
using Obvetor.MapaSTv3.Gui.Frames.Layers;
using Obvetor.MapaSTv3.Gui.Frames.Printing;
using Obvetor.MapaSTv3.Gui.Frames.Web;
using Obvetor.MapaSTv3.Gui.Forms;
using Obvetor.MapaSTv3.Gui.Frames.Data;

using DevExpress.XtraBars;

using ThinkGeo.MapSuite.Core;

using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.Threading;
using Obvetor.Geo.Gui.Helpers;


namespace Obvetor.MapaSTv3
{
    public partial class MapMainForm : MainForm, IMainGeoForm, IBackgroundOperationSupporter
    {
        #region	BtnPrint	

		/// <summary>
		/// Opens print setup on a deep clone of the user's printing config, so cancelling leaves
		/// the stored config untouched. Only on OK is the edited config stored, and printing then
		/// starts at once.
		/// </summary>
		void BtnPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            var printSetupFrame = GuiFramework.FormFactory.GetForm<PrintSetupFrame>();
            printSetupFrame.Frame.PrintingConfig = CoreFramework.UserConfig.PrintingEntry.Config.CloneDeep() as IPrintingConfig;
            if (printSetupFrame.ShowDialog() == DialogResult.OK)
            {
                CoreFramework.UserConfig.PrintingEntry.Config = printSetupFrame.Frame.PrintingConfig;
                // Reuses the quick-print handler, so the print runs with the config just saved.
                this.BtnPrintQuick_ItemClick(sender, e);
            }
		}

		void BtnPrintPreview_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Shows a print preview using whatever printing config the manager currently holds,
			// with no dialog first.
			this.mapViewer.PrintingManager.Preview();
		}

		void BtnPrintQuick_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Prints at once with no setup dialog; BtnPrint_ItemClick also ends here after its
			// dialog is accepted.
			this.mapViewer.PrintingManager.Print();
		}

		/// <summary>
		/// Works like BtnPrint_ItemClick, editing a deep clone and storing it only on OK, but it
		/// does not print afterwards.
		/// </summary>
		void BtnPrintSettings_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            var PageSetupGeoForm = GuiFramework.FormFactory.GetForm<PageSetupFrame>();
            PageSetupGeoForm.Frame.PrintingConfig = CoreFramework.UserConfig.PrintingEntry.Config.CloneDeep() as IPrintingConfig;
            if (PageSetupGeoForm.ShowDialog() == DialogResult.OK)
            {
                CoreFramework.UserConfig.PrintingEntry.Config = PageSetupGeoForm.Frame.PrintingConfig;
            }
		}

		/// <summary>
		/// Asks for a target path with a PDF-only filter and the default name "Mapa", then passes
		/// the chosen path to the printing manager. Cancelling the dialog does nothing.
		/// </summary>
		void BtnExportToPdf_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Pliki pdf (*.pdf)|*.pdf";
            sfd.FilterIndex = 1;
            sfd.FileName = "Mapa";

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                this.mapViewer.PrintingManager.ExportToPdf(sfd.FileName);
            }
		}

		/// <summary>
		/// One handler for several image-export buttons. Each button's Tag holds the file
		/// extension, which sets both the save-dialog filter and the image format.
		/// </summary>
		void BtnExportToImg_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            // The tag is lower-cased before matching, so a tag of "PNG" gives the filter "Pliki
            // png (*.png)|*.png" and selects ImageFormat.Png.
            string format = e.Item.Tag.ToString().ToLower();
            
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = String.Format("Pliki {0} (*.{0})|*.{0}", format);
            sfd.FilterIndex = 1;
            sfd.FileName = "Mapa";

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                ImageFormat imageFormat = null;
                // Only the five listed extensions map to a format; for any other tag, imageFormat
                // stays null when it is passed to ExportToImage.
                switch (format)
                {
                    case "jpg":
                        imageFormat = ImageFormat.Jpeg;
                        break;
                    case "bmp":
                        imageFormat = ImageFormat.Bmp;
                        break;
                    case "png":
                        imageFormat = ImageFormat.Png;
                        break;
                    case "gif":
                        imageFormat = ImageFormat.Gif;
                        break;
                    case "tif":
                        imageFormat = ImageFormat.Tiff;
                        break;
                }

                this.mapViewer.PrintingManager.ExportToImage(sfd.FileName, imageFormat);
            }

		}
        #endregion
        #region	BtnRouting
        /// <summary>
        /// Passes null to FindRoute and leaves any handling of that value to the routing manager.
        /// </summary>
        void BtnRouteFind_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            this.mapViewer.RoutingManager.FindRoute(null);
		}

		void BtnRouteClear_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            this.mapViewer.RoutingManager.ClearRoutes(false);
		}

		/// <summary>
		/// Builds a service area around the routing layer's current start point, with a reach limit
		/// taken from the time editor.
		/// </summary>
		void BtnServiceAreaFind_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            // The editor holds a DateTime and only its time of day is used. For example, 01:30
            // becomes a TimeSpan of 90 minutes.
            TimeSpan time = ((DateTime)this.edtServiceAreaTime.EditValue).TimeOfDay;

            var startPointShape = this.mapViewer.OverlaysManager.InternalOverlay.RoutingLayer.StartPoint;
            
            // Whole minutes are passed on and any seconds are dropped, because of the int cast
            // (1:30:45 gives 90).
            this.mapViewer.RoutingManager.FindServiceArea(startPointShape, (int)time.TotalMinutes);
		}

		void BtnServiceAreaClear_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            this.mapViewer.RoutingManager.ClearServiceAreas(true);
		}

		/// <summary>
		/// Writes the computed service area to a new polygon shapefile. Each DBF attribute column
		/// is character-typed: a description and the start point's X and Y as text.
		/// </summary>
		void BtnServiceAreaSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            // With no service areas present, no dialog opens and a hint is shown instead.
            if (this.mapViewer.OverlaysManager.InternalOverlay.ServiceAreaLayer.ServiceAreas.Count > 0)
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "Pliki shp (*.shp)|*.shp";
                sfd.FilterIndex = 1;

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        DbfColumn colDescription = new DbfColumn("Descr", DbfColumnType.Character, 100, 0);
                        DbfColumn colPosX = new DbfColumn("PointX", DbfColumnType.Character, 25, 0);
                        DbfColumn colPosY = new DbfColumn("PointY", DbfColumnType.Character, 25, 0);

                        // Creates the shapefile, overwriting any existing file at that path,
                        // before it is opened for writing on the next line.
                        ShapeFileFeatureSource.CreateShapeFile(ShapeFileType.Polygon, sfd.FileName, new DbfColumn[] { colDescription, colPosX, colPosY }, Encoding.Default, OverwriteMode.Overwrite);
                        ShapeFileFeatureSource file = new ShapeFileFeatureSource(sfd.FileName, ShapeFileReadWriteMode.ReadWrite);

                        // Attribute values are added only when they exist; columns with no entry
                        // are left unset for the feature.
                        var dataRow = new Dictionary<string, string>();
                        if (!string.IsNullOrEmpty(this.mapViewer.OverlaysManager.InternalOverlay.ServiceAreaLayer.ServiceAreaDescription))
                        {
                            dataRow.Add(colDescription.ColumnName, this.mapViewer.OverlaysManager.InternalOverlay.ServiceAreaLayer.ServiceAreaDescription);
                        }

                        // The start point is converted through the projection manager's shape
                        // converter, and each coordinate is then formatted with
                        // CoordinatesConverter.ToStringDms before it is stored.
                        if (this.mapViewer.OverlaysManager.InternalOverlay.ServiceAreaLayer.StartPoint != null)
                        {
                            PointShape pointWebMercator = this.mapViewer.ProjectionManager.ShapeConverter.Convert(this.mapViewer.OverlaysManager.InternalOverlay.ServiceAreaLayer.StartPoint) as PointShape;

                            dataRow.Add(colPosX.ColumnName, CoordinatesConverter.ToStringDms(pointWebMercator.X));
                            dataRow.Add(colPosY.ColumnName, CoordinatesConverter.ToStringDms(pointWebMercator.Y));
                        }

                        // Open, then begin transaction, add, commit and close must run in this
                        // order; the feature is written only once CommitTransaction runs.
                        file.Open();
                        file.BeginTransaction();
                        // Only the first of the layer's service areas is written, even when the
                        // layer holds more than one.
                        file.AddFeature(this.mapViewer.OverlaysManager.InternalOverlay.ServiceAreaLayer.ServiceAreas.First(), dataRow);
                        file.CommitTransaction();
                        file.Close();
                    }
                    catch (Exception ex)
                    {
                        // Any failure during creation, conversion or writing is logged and
                        // reported as a warning, so the exception never reaches the ribbon.
                        CoreFramework.Logger.Error(ex);
                        this.mapViewer.ShowMessage(GeoMessageKind.Warning, "Zapis obszaru dojazdu zakończył się niepowodzeniem.");
                    }
                }
            }
            else
            {
                this.mapViewer.ShowMessage(GeoMessageKind.Hint, "Brak obszarów do zapisania.");
            }
		}

        /// <summary>
        /// Copies the check item's state into the routing manager's PspIsochrone flag each time the
        /// item is toggled.
        /// </summary>
        void EdtPspIsochrone_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            this.mapViewer.RoutingManager.PspIsochrone = this.edtPspIsochrone.Checked;
        }

        /// <summary>
        /// When the route-kind submenu opens, it presses the button whose Tag equals the routing
        /// manager's current RouteKind.
        /// </summary>
        void MenuRouteKind_Popup(object sender, EventArgs e)
        {
            BarSubItem menu = sender as BarSubItem;

            foreach (BarItemLink itemLink in menu.ItemLinks)
            {
                // Equals is called on the RouteKind value, so a link whose Tag is null or of
                // another type just fails the match. The loop stops at the first match, and
                // non-button items are skipped without error.
                if (this.mapViewer.RoutingManager.RouteKind.Equals(itemLink.Item.Tag))
                {
                    var buttonItem = itemLink.Item as BarButtonItem;
                    if (buttonItem != null) buttonItem.Down = true;
                    break;
                }
            }
        }

        void BtnRouteKind_ItemClick(object sender, ItemClickEventArgs e)
		{
            // The type test keeps items whose Tag is not a RouteKind, or which have no item, from
            // changing the routing mode.
            if (e.Item != null && e.Item.Tag is Obvetor.MapaSTv3.Core.Routing.RouteKind)
            {
                this.mapViewer.RoutingManager.RouteKind = (Obvetor.MapaSTv3.Core.Routing.RouteKind)e.Item.Tag;
            }
		}

        void BtnGpsRoutes_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        #endregion
        #region	BtnAnalysis

        /// <summary>
        /// The dimensions, relative and statistical analysis handlers share one pattern: bind the
        /// frame to this map viewer, then show it as a non-modal window owned by this form, or
        /// bring it forward if it is already visible.
        /// </summary>
        void BtnAnalysisDimension_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            var dimensionsAnalysisFrame = GuiFramework.FormFactory.GetForm<DimensionsAnalysisFrame>();
            dimensionsAnalysisFrame.Frame.MapViewer = this.mapViewer;

            // Calling Show on a form that is already visible would not raise it, so the visible
            // case uses BringToFront instead.
            if (!dimensionsAnalysisFrame.Visible)
            {
                dimensionsAnalysisFrame.Show(this);
            }
            else
            {
                dimensionsAnalysisFrame.BringToFront();
            }
        }

        void BtnAnalysisRelative_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            var relativeAnalysisFrame = GuiFramework.FormFactory.GetForm<RelativeAnalysisFrame>();
            relativeAnalysisFrame.Frame.MapViewer = this.mapViewer;

            if (!relativeAnalysisFrame.Visible)
            {
                relativeAnalysisFrame.Show(this);
            }
            else
            {
                relativeAnalysisFrame.BringToFront();
            }
        }

		void BtnAnalysisStatistical_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            var statisticalAnalysisFrame = GuiFramework.FormFactory.GetForm<StatisticalAnalysisFrame>();
            statisticalAnalysisFrame.Frame.MapViewer = this.mapViewer;

            if (!statisticalAnalysisFrame.Visible)
            {
                statisticalAnalysisFrame.Show(this);
            }
            else
            {
                statisticalAnalysisFrame.BringToFront();
            }
        }

		/// <summary>
		/// Opens the feature-values grid for every selected vector layer at once; at least one
		/// FeatureLayerWrp must be selected.
		/// </summary>
		void BtnAnalysisFeatures_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            var featureLayers = this.ctrlLayersManager.LayersTree.GetSelectedLayers()
                .OfType<FeatureLayerWrp>();

            if (featureLayers.Any())
            {
                var fLayerColumnValuesFrame = GuiFramework.FormFactory.GetForm<FeatureLayerColumnValuesFrameN>();
                fLayerColumnValuesFrame.Frame.FeaturesGrid.MapViewer = this.mapViewer;
                // The filtered LINQ sequence is assigned itself, not a materialized list, so the
                // grid gets the deferred query.
                fLayerColumnValuesFrame.Frame.FeaturesGrid.DataSource = featureLayers;

                if (!fLayerColumnValuesFrame.Visible)
                {
                    fLayerColumnValuesFrame.Show(this);
                }
                else
                {
                    fLayerColumnValuesFrame.BringToFront();
                }
            }
            else
            {
                this.mapViewer.ShowMessage(GeoMessageKind.Warning, "Nie wybrano przynajmniej jednej warstwy wektorowej w oknie menedżera warstw.");
            }
        }

        #endregion
        #region	BtnEditLayer

        /// <summary>
        /// CreateEditableFeatureLayer returns null when no layer was created, and in that case
        /// nothing is added to the map.
        /// </summary>
        void BtnEditLayerCreate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var layerWrp = this.CreateEditableFeatureLayer(null);
            if (layerWrp != null)
            {
                this.AddLayers(new[] { layerWrp }, false);
            }
        }

        /// <summary>
        /// Serializes each selected editable layer to XML under the root name
        /// "editableFeatureLayer" and offers a separate save dialog for each one.
        /// </summary>
        void BtnEditLayerExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var layers = this.ctrlLayersManager.LayersTree.GetSelectedLayers()
                .OfType<EditableFeatureLayerWrp>();

            if (layers.Any())
            {
                foreach (var layer in layers)
                {
                    var document = XmlSerializationHelper.Serialize(layer, "editableFeatureLayer");
                    var xml = XmlSerializationHelper.DocumentToText(document);

                    // The layer's name is the suggested file name, and the text is saved as
                    // Unicode.
                    FileDialogHelper.SaveFile(xml, layer.Name, GuiStatements.FILE_FILTER_EDITABLE_LAYER, 1, Encoding.Unicode);
                }
            }
            else
            {
                this.mapViewer.ShowMessage(GeoMessageKind.Warning, "Nie wybrano przynajmniej jednej warstwy edytowalnej w oknie menedżera warstw.");
            }
        }

        /// <summary>
        /// Opens a modal editor for only the first selected editable layer, with editing enabled
        /// and the map's highlight layer attached.
        /// </summary>
        void BtnEditFeatures_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            var layers = this.ctrlLayersManager.LayersTree.GetSelectedLayers()
                .OfType<EditableFeatureLayerWrp>();

            if (layers.Any())
            {
                var editFeaturesLayerForm = GuiFramework.FormFactory.GetForm<FeatureLayerColumnValuesFrame>();
                editFeaturesLayerForm.Frame.FeatureLayer = layers.First();
                editFeaturesLayerForm.Frame.HighlightLayer = this.mapViewer.OverlaysManager.InternalOverlay.HighlightLayer;
                editFeaturesLayerForm.Frame.AllowEditing = true;

                editFeaturesLayerForm.ShowDialog();
            }
            else
            {
                this.mapViewer.ShowMessage(GeoMessageKind.Warning, "Nie wybrano przynajmniej jednej warstwy edytowalnej w oknie menedżera warstw.");
            }
		}

        /// <summary>
        /// Commits pending feature edits held by the map interaction manager;
        /// BtnEditLayerRollback_ItemClick discards them instead.
        /// </summary>
        void BtnEditLayerCommit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.mapInteractionManager.FeaturesEditModicationCommit();
        }

		void BtnEditLayerRollback_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            this.mapInteractionManager.FeaturesEditModicationRollback();
		}

        /// <summary>
        /// Converts each selected vector layer to an editable one and collects every result into
        /// one report. The report is shown modally before the target layers are added to the map.
        /// </summary>
        void BtnEditLayerConvertToEditable_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            var layers = this.ctrlLayersManager.LayersTree.GetSelectedLayers()
                .OfType<FeatureLayerWrp>();

            if (layers.Any())
            {
                var report = new LayerTransformReport();
                // The count is taken once, and each layer is fetched with ElementAt(i); each of
                // these calls enumerates the LINQ query over the selection again.
                var layersCount = layers.Count();
                for (var i = 0; i < layersCount; i++)
                {
                    var result = CoreFramework.LayersFactory.LayersTransformationManager.ConvertFeatureLayerToEditableFeatureLayer(layers.ElementAt(i));
                    report.Results.Add(result);
                }

                var layerProcessReportFrame = GuiFramework.FormFactory.GetForm<LayerProcessReportFrame>();
                layerProcessReportFrame.Frame.LayerProcessReport = report;
                layerProcessReportFrame.ShowDialog();

                // Layers are added only after the report dialog closes, whatever the user does in
                // it.
                this.AddLayers(report.GetTargetLayers(false), true);
            }
            else
            {
                this.mapViewer.ShowMessage(GeoMessageKind.Warning, "Nie wybrano przynajmniej jednej warstwy wektorowej w oknie menedżera warstw.");
            }
		}

        /// <summary>
        /// Same flow as the editable conversion, except that a column-mapping dialog appears for
        /// each layer first.
        /// </summary>
        void BtnEditLayerConvertToStatic_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            var layers = this.ctrlLayersManager.LayersTree.GetSelectedLayers()
                .OfType<FeatureLayerWrp>();

            if (layers.Any())
            {
                var report = new LayerTransformReport();
                var layersCount = layers.Count();
                for (var i = 0; i < layersCount; i++)
                {
                    var layer = layers.ElementAt(i);

                    var columnMappingFrame = GuiFramework.FormFactory.GetForm<FeatureSourceColumnMappingFrame>();
                    columnMappingFrame.Frame.FeatureSourceColumns = layer.FeatureSource.GetColumns();

                    // Layers whose mapping dialog is not confirmed with OK are skipped and do not
                    // appear in the report; the other layers are still converted.
                    if (columnMappingFrame.ShowDialog() == DialogResult.OK)
                    {
                        var result = CoreFramework.LayersFactory.LayersTransformationManager.ConvertFeatureLayerToStaticFeatureLayer(layer, columnMappingFrame.Frame.FeatureSourceColumnsMapping);
                        report.Results.Add(result);
                    }
                }

                var layerProcessReportFrame = GuiFramework.FormFactory.GetForm<LayerProcessReportFrame>();
                layerProcessReportFrame.Frame.LayerProcessReport = report;
                layerProcessReportFrame.ShowDialog();

                this.AddLayers(report.GetTargetLayers(false), true);
            }
            else
            {
                this.mapViewer.ShowMessage(GeoMessageKind.Warning, "Nie wybrano przynajmniej jednej warstwy wektorowej w oknie menedżera warstw.");
            }
		}

        /// <summary>
        /// Merges all selected vector layers into one new layer, which is added to the map; fewer
        /// than two selected layers only produces a warning.
        /// </summary>
        void BtnEditLayerMerge_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var layers = this.ctrlLayersManager.LayersTree.GetSelectedLayers()
                .OfType<FeatureLayerWrp>();

            if (layers.Count() >= 2)
            {
                var newLayer = CoreFramework.LayersFactory.LayersTransformationManager.MergeFeatureLayers(layers);
                this.AddLayers(new[] { newLayer }, true);
            }
            else
            {
                this.mapViewer.ShowMessage(GeoMessageKind.Warning, "Nie wybrano przynajmniej dwóch warstw wektorowych w oknie menedżera warstw.");
            }
        }
        #endregion
        #region	BtnStyles

        /// <summary>
        /// Subscribes to ConfigPersisted before opening the modal styles manager, so saved style
        /// changes can reach the layers already on the map.
        /// </summary>
        void BtnStylesManager_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var frame = GuiFramework.FormFactory.GetForm<StylesManagerFrame>();
            frame.Frame.ConfigPersisted += StylesManagerFrame_ConfigPersisted;
            frame.ShowDialog();
        }

        /// <summary>
        /// Applies the style modifications from the styles manager to every feature layer on the
        /// map and then redraws the viewer.
        /// </summary>
        void StylesManagerFrame_ConfigPersisted(object sender, EventArgs e)
        {
            var frame = sender as StylesManagerFrame;
            // If there are no modifications, neither the layer update nor the refresh runs.
            if (frame.StylesModifications.Any())
            {
                CoreFramework.GlobalConfig.MapStylesEntry.UpdateFeatureLayersStyles(
                    mapViewer.OverlaysManager.GetLayers().OfType<FeatureLayerWrp>(),
                    frame.StylesModifications);

                this.mapViewer.Refresh();
            }
        }

        /// <summary>
        /// Hands all current map layers and the global layer-templates config to the manager. After
        /// the modal dialog closes, the template buttons are rebuilt so they reflect any change.
        /// </summary>
        private void BtnLayerTemplatesManager_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var frame = GuiFramework.FormFactory.GetForm<LayerTemplatesManagerFrame>();
            frame.Frame.Layers.AddRange(mapViewer.OverlaysManager.GetLayers());
            frame.Frame.PredefinedLayersConfigManager = CoreFramework.GlobalConfig.LayerTemplatesEntry;
            frame.ShowDialog();

            this.InitializeLayerTemplatesButtons();
        }

        #endregion
        #region	BtnWmsUrls

        /// <summary>
        /// Edits the global WMS URL list in place through its config entry; nothing further runs
        /// here after the dialog closes.
        /// </summary>
        private void BtnWmsUrlManager_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            var frame = GuiFramework.FormFactory.GetForm<UrlManagerFrame>();
            frame.Frame.UrlConfigManager = CoreFramework.GlobalConfig.WmsUrlsEntry;
            frame.ShowDialog();
        }
        #endregion
        #region	BtnDatabaseConfigManager

        /// <summary>
        /// Same pattern as the WMS manager, applied to the global database connection
        /// configuration.
        /// </summary>
        private void BtnDbConnectionManager_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var frame = GuiFramework.FormFactory.GetForm<DbConnectionManagerFrame>();
            frame.Frame.DbConnectionConfigManager = CoreFramework.GlobalConfig.DbConnectionsEntry;
            frame.ShowDialog();
        }
        #endregion
    }
}
