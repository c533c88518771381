/*
 * Hosts a features grid in a frame and adds its own menu items and status-bar labels to the
 * frame's shared bars. The constructor builds the components, hands the links of two helper popup
 * menus to the base frame through AppendLinks, and subscribes to the grid's row-count events. Menu
 * handlers change sorting, filtering, grouping and column layout on the grid, or export it to a
 * file the user picks. The filter row, group panel and column auto-width settings are written to
 * and read from a FeatureLayerColumnValuesFrameNState object through the base frame's state
 * overrides.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using Obvetor.MapaSTv3.Gui.Frames.Common;
using Obvetor.MapaSTv3.Gui.Controls.Features;

namespace Obvetor.MapaSTv3.Gui.Frames.Layers
{
    /// <summary>
    /// Ramka - lista obiektów warstwy
    /// </summary>
	public class FeatureLayerColumnValuesFrameN : GeoToolFrame
    {
		#region Metody publiczne

		/// <summary>
		/// Konstruktor
		/// </summary>
		public FeatureLayerColumnValuesFrameN()
		{
			// Komponenty 
			InitializeComponent();

			// Menu oraz statusbar
            AppendLinks(GeoToolFrameLinkContainer.MenuBar,
                    auxMenuBarItems.LinksPersistInfo.Cast<LinkPersistInfo>());
            // The links come from popup menus filled in InitializeComponent, so that call must run
            // first. The status bar receives the bold caption, then the visible count, then the
            // total in parentheses.
            AppendLinks(GeoToolFrameLinkContainer.StatusBar,
                    auxStatusBarItems.LinksPersistInfo.Cast<LinkPersistInfo>());

			// Eventy
			FeaturesGrid.TotalDataRowsCountChanged += FeaturesGrid_DataRowsCountChanged;
			// Both events share one handler that rewrites both labels, so a change in either count
			// refreshes the whole status display.
			FeaturesGrid.CurrentDataRowsCountChanged += FeaturesGrid_DataRowsCountChanged;
		}

		/// <summary>
		/// Siatka obiektów
		/// </summary>
		public FeaturesGridControl FeaturesGrid
		{
			get { return ctrlFeaturesGrid; }
		}

		/// <summary>
		/// Włączenie/wyłączenie wiersza filtracji
		/// </summary>
		public bool FilteringEnabled
		{
			get { return ctrlFeaturesGrid.ShowAutoFilterRow; }
			// Each setter also sets the matching check button's Down state, so the menu stays
			// correct when the value comes from code or from ReadStateObject rather than a click.
			set
			{
				ctrlFeaturesGrid.ShowAutoFilterRow = value;
				btnFilteringShow.Down = value;
			}
		}

		/// <summary>
		/// Włączenie/wyłączenie panelu grupowania
		/// </summary>
		public bool GroupingEnabled
		{
			get { return ctrlFeaturesGrid.ShowGroupPanel; }
			set
			{
				ctrlFeaturesGrid.ShowGroupPanel = value;
				btnGroupingShow.Down = value;
			}
		}

		/// <summary>
		/// Dopasowanie kolumn do szerokości okna
		/// </summary>
		public bool ColumnsFitToWindow
		{
			get { return ctrlFeaturesGrid.GridView.OptionsView.ColumnAutoWidth; }
			set
			{
				ctrlFeaturesGrid.GridView.OptionsView.ColumnAutoWidth = value;
				btnColumnsAutoWidth.Down = value;
			}
		}

        #endregion

        #region Metody chronionie

        /// <summary>
        /// Typ obiektu zawierającego stan ramki
        /// </summary>
        protected override Type GetFrameStateType()
        {
            // This type must match the as-casts in WriteStateObject and ReadStateObject. With any
            // other state type the cast gives null and the property accesses throw
            // NullReferenceException.
            return typeof(FeatureLayerColumnValuesFrameNState);
        }

		/// <summary>
		/// Zapis stanu obiektu (przekazywanego do IGeoToolFrameState)
		/// </summary>
		/// <param name="stateObject">Obiekt stanu</param>
		protected override void WriteStateObject(IGeoFrameState stateObject)
		{
			// Klasa bazowa
			base.WriteStateObject(stateObject);

            FeatureLayerColumnValuesFrameNState state = stateObject as FeatureLayerColumnValuesFrameNState;

            // Dane ramki
            state.FilteringEnabled = FilteringEnabled;
            // The values are read through the frame's properties, which take them straight from
            // the grid and its view options.
            state.GroupingEnabled = GroupingEnabled;
            state.ColumnsFitToWindow = ColumnsFitToWindow;
		}

		/// <summary>
		/// Odczyt stanu obiektu (przekazywanego do IGeoToolFrameState)
		/// </summary>
		/// <param name="stateObject">Obiekt stanu</param>
		protected override void ReadStateObject(IGeoFrameState stateObject)
		{
			// Klasa bazowa
			base.ReadStateObject(stateObject);

            FeatureLayerColumnValuesFrameNState state = stateObject as FeatureLayerColumnValuesFrameNState;

            // Dane ramki
            FilteringEnabled = state.FilteringEnabled;
            // Assigning through the properties rather than the grid updates the check buttons too.
            GroupingEnabled = state.GroupingEnabled;
            ColumnsFitToWindow = state.ColumnsFitToWindow;
		}

		#endregion

		#region Obsługa zdarzeń

        /// <summary>
        /// Obsługa zdarzenia - kliknięcie: Sortowanie
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSorting_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only btnSortingClear is wired to this handler. The reference comparison keeps any
            // other item from clearing the sort.
            if (e.Item == btnSortingClear)
                ctrlFeaturesGrid.GridView.ClearSorting();
        }

        /// <summary>
        /// Obsługa zdarzenia - kliknięcie: Filtrowanie
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnFiltering_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Element główny
            BarButtonItem item = e.Item as BarButtonItem;
            // Show and Clear share this handler and are told apart by reference. Items that are
            // not a BarButtonItem are ignored.
            if (item == null)
                return;

            // Pokaż wiersz filtra
            if (item == btnFilteringShow)
                FilteringEnabled = !FilteringEnabled;

            // Usunięcie filtrów
            else if (item == btnFilteringClear)
                ctrlFeaturesGrid.GridView.ClearColumnsFilter();
        }

        /// <summary>
        /// Obsługa zdarzenia - kliknięcie: Grupowanie
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnGrouping_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Element główny
            BarButtonItem item = e.Item as BarButtonItem;
            // Show toggles the panel, Clear removes all grouping, and Default hands grouping back
            // to the grid control's ResetGrouping.
            if (item == null)
                return;

            // Pokaż panel grupy
            if (item == btnGroupingShow)
                GroupingEnabled = !GroupingEnabled;

            // Usuń grupowanie
            else if (item == btnGroupingClear)
                ctrlFeaturesGrid.GridView.ClearGrouping();

            // Ustaw domyślnie
            else if (item == btnGroupingDefault)
                ctrlFeaturesGrid.ResetGrouping();
        }

        /// <summary>
        /// Obsługa zdarzenia - kliknięcie: Kolumny
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnColumns_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Element główny
            BarButtonItem item = e.Item as BarButtonItem;
            // Best fit sizes the columns to their content once. Auto width is a lasting mode that
            // is toggled here and saved with the frame state.
            if (item == null)
                return;

            // Wybór kolumn
            if (item == btnColumnsChoose)
                ctrlFeaturesGrid.GridView.ShowCustomization();

            // Dopasuj szerokość
            else if (item == btnColumnsBestFit)
                ctrlFeaturesGrid.GridView.BestFitColumns();

            // Tryb dopasowania do szerokości okna
            else if (item == btnColumnsAutoWidth)
                ColumnsFitToWindow = !ColumnsFitToWindow;
        }

        /// <summary>
        /// Obsługa sygnału - kliknięcie: Eksport
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void BtnExport_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Format
			string format = e.Item.Tag.ToString().ToLower();

			// Plik
			SaveFileDialog saveDialog = new SaveFileDialog();
						saveDialog.FileName = "Obiekty";
						// The Tag is lowercased first. For example "XLSX" becomes "xlsx", which
						// gives the filter "Pliki xlsx (*.xlsx)|*.xlsx" as the only entry, and
						// FilterIndex 1 selects it.
						saveDialog.Filter = string.Format("Pliki {0} (*.{0})|*.{0}",	format);
						saveDialog.FilterIndex = 1;

			// Cancelling the dialog writes nothing. The cases match the lowercased tags of the six
			// export buttons; any other tag falls through without writing a file.
			if (saveDialog.ShowDialog() == DialogResult.OK)
				switch (format)
				{
					case "txt":		ctrlFeaturesGrid.Grid.ExportToText	(saveDialog.FileName); break;
					case "csv":		ctrlFeaturesGrid.Grid.ExportToCsv	(saveDialog.FileName); break;
					case "rtf":		ctrlFeaturesGrid.Grid.ExportToRtf	(saveDialog.FileName); break;
					case "xls":		ctrlFeaturesGrid.Grid.ExportToXls	(saveDialog.FileName); break;
					case "xlsx":	ctrlFeaturesGrid.Grid.ExportToXlsx	(saveDialog.FileName); break;
					case "pdf":		ctrlFeaturesGrid.Grid.ExportToPdf	(saveDialog.FileName); break;
			}
		}

		/// <summary>
		/// Obsługa zdarzenia - zmiana ilości wierszy
		/// </summary>
        /// <param name="sender">Obiekt wysyłający</param>
        /// <param name="e">Parametr zdarzenia</param>
        private void FeaturesGrid_DataRowsCountChanged(object sender, EventArgs e)
		{
			// Ilość wszystkich obiektów
			labRowsCountTotal.Caption = string.Format("({0})", FeaturesGrid.TotalDataRowsCount);

			// Ilość przefiltrowanych obiektów
			labRowsCountCurrent.Caption = FeaturesGrid.CurrentDataRowsCount.ToString();
		}

		#endregion


		#region Dispose

		// Komponenty
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			// The container owns barManager and both popup menus, because they were created with
			// this.components, so disposing it releases them.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

        #region InitializeComponent

		/// <summary>
		/// Creates the grid and bar items, docks the grid to fill the container panel, and wires
		/// each button's ItemClick to its group handler. It also fills the two popup menus whose
		/// links the constructor forwards and hides the base frame's settings buttons. The export
		/// buttons' Tag values drive the format switch in BtnExport_ItemClick.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            this.ctrlFeaturesGrid = new Obvetor.MapaSTv3.Gui.Controls.Features.FeaturesGridControl();
			this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.menuSorting = new DevExpress.XtraBars.BarSubItem();
			this.btnSortingClear = new DevExpress.XtraBars.BarButtonItem();
            this.menuFiltering = new DevExpress.XtraBars.BarSubItem();
			this.btnFilteringShow = new DevExpress.XtraBars.BarButtonItem();
			this.btnFilteringClear = new DevExpress.XtraBars.BarButtonItem();
            this.menuGrouping = new DevExpress.XtraBars.BarSubItem();
			this.btnGroupingShow = new DevExpress.XtraBars.BarButtonItem();
			this.btnGroupingClear = new DevExpress.XtraBars.BarButtonItem();
			this.btnGroupingDefault = new DevExpress.XtraBars.BarButtonItem();
            this.menuColumns = new DevExpress.XtraBars.BarSubItem();
            this.btnColumnsChoose = new DevExpress.XtraBars.BarButtonItem();
			this.btnColumnsBestFit = new DevExpress.XtraBars.BarButtonItem();
			this.btnColumnsAutoWidth = new DevExpress.XtraBars.BarButtonItem();
            this.menuExport = new DevExpress.XtraBars.BarSubItem();
            this.btnExportTxt = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportCsv = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportRtf = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportXls = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportXlsx = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportPdf = new DevExpress.XtraBars.BarButtonItem();
            this.labRowsCount = new DevExpress.XtraBars.BarStaticItem();
            this.labRowsCountCurrent = new DevExpress.XtraBars.BarStaticItem();
			this.labRowsCountTotal = new DevExpress.XtraBars.BarStaticItem();
			this.auxMenuBarItems = new DevExpress.XtraBars.PopupMenu(this.components);
			this.auxStatusBarItems = new DevExpress.XtraBars.PopupMenu(this.components);
			((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).BeginInit();
			this.pnlContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.auxMenuBarItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.auxStatusBarItems)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlContainer
			// 
			this.pnlContainer.Controls.Add(this.ctrlFeaturesGrid);
			this.pnlContainer.Size = new System.Drawing.Size(511, 231);
			// 
			// ctrlFeaturesGrid
			// 
			this.ctrlFeaturesGrid.DataSource = null;
			this.ctrlFeaturesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlFeaturesGrid.Location = new System.Drawing.Point(0, 0);
			this.ctrlFeaturesGrid.Name = "ctrlFeaturesGrid";
			this.ctrlFeaturesGrid.Size = new System.Drawing.Size(511, 231);
			this.ctrlFeaturesGrid.SummaryFooterVisible = false;
			this.ctrlFeaturesGrid.TabIndex = 0;
			// 
			// barManager
			// 
			this.barManager.DockingEnabled = false;
			this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.menuSorting,
            this.btnSortingClear,
            this.menuFiltering,
            this.btnFilteringShow,
            this.btnFilteringClear,
            this.menuGrouping,
            this.btnGroupingShow,
            this.btnGroupingClear,
            this.menuColumns,
            this.btnColumnsChoose,
            this.btnColumnsBestFit,
            this.menuExport,
            this.btnExportTxt,
            this.btnExportCsv,
            this.btnExportRtf,
            this.btnExportXls,
            this.btnExportXlsx,
            this.btnExportPdf,
			this.labRowsCount,
			this.labRowsCountCurrent,
			this.labRowsCountTotal,
			this.btnGroupingDefault,
			this.btnColumnsAutoWidth});
			this.barManager.MaxItemId = 37;
			// 
			// menuSorting
            // 
            this.menuSorting.Caption = "Sortowanie";
			this.menuSorting.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.Sort_16;
			this.menuSorting.Id = 30;
            this.menuSorting.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSortingClear)});
            this.menuSorting.Name = "menuSorting";
			this.menuSorting.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
			// 
			// btnSortingClear
            // 
            this.btnSortingClear.Caption = "Wyczyść";
			this.btnSortingClear.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.SortRemove_16;
			this.btnSortingClear.Id = 12;
			this.btnSortingClear.Name = "btnSortingClear";
            this.btnSortingClear.ItemClick += new ItemClickEventHandler(BtnSorting_ItemClick);
			// 
			// menuFiltering
            // 
            this.menuFiltering.Caption = "Filtrowanie";
			this.menuFiltering.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.Filter_16;
			this.menuFiltering.Id = 31;
            this.menuFiltering.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFilteringShow),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFilteringClear)});
            this.menuFiltering.Name = "menuFiltering";
			this.menuFiltering.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
			// 
			// btnFilteringShow
            // 
            this.btnFilteringShow.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnFilteringShow.Caption = "Pokaż";
			this.btnFilteringShow.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.Filter_16;
			this.btnFilteringShow.Hint = "Pokaż wiersz filtra";
			this.btnFilteringShow.Id = 0;
			this.btnFilteringShow.Name = "btnFilteringShow";
            this.btnFilteringShow.ItemClick += new ItemClickEventHandler(BtnFiltering_ItemClick);
			// 
			// btnFilteringClear
            // 
            this.btnFilteringClear.Caption = "Wyczyść";
			this.btnFilteringClear.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.FilterRemove_16;
			this.btnFilteringClear.Id = 10;
			this.btnFilteringClear.Name = "btnFilteringClear";
            this.btnFilteringClear.ItemClick += new ItemClickEventHandler(BtnFiltering_ItemClick);
			// 
			// menuGrouping
            // 
            this.menuGrouping.Caption = "Grupowanie";
			this.menuGrouping.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.Group_16;
			this.menuGrouping.Id = 32;
            this.menuGrouping.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnGroupingShow),
			new DevExpress.XtraBars.LinkPersistInfo(this.btnGroupingClear),
			new DevExpress.XtraBars.LinkPersistInfo(this.btnGroupingDefault)});
            this.menuGrouping.Name = "menuGrouping";
			this.menuGrouping.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
			// 
			// btnGroupingShow
            // 
            this.btnGroupingShow.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnGroupingShow.Caption = "Pokaż";
			this.btnGroupingShow.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.Group_16;
			this.btnGroupingShow.Hint = "Pokaż panel grupowania";
			this.btnGroupingShow.Id = 1;
			this.btnGroupingShow.Name = "btnGroupingShow";
            this.btnGroupingShow.ItemClick += new ItemClickEventHandler(BtnGrouping_ItemClick);
			// 
			// btnGroupingClear
            // 
            this.btnGroupingClear.Caption = "Wyczyść";
			this.btnGroupingClear.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.GroupRemove_16;
			this.btnGroupingClear.Id = 11;
			this.btnGroupingClear.Name = "btnGroupingClear";
            this.btnGroupingClear.ItemClick += new ItemClickEventHandler(BtnGrouping_ItemClick);
			// 
			// btnGroupingDefault
            // 
            this.btnGroupingDefault.Caption = "Domyślne";
			this.btnGroupingDefault.Id = 35;
			this.btnGroupingDefault.Name = "btnGroupingDefault";
            this.btnGroupingDefault.ItemClick += new ItemClickEventHandler(BtnGrouping_ItemClick);
			// 
			// menuColumns
            // 
            this.menuColumns.Caption = "Kolumny";
			this.menuColumns.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.Columns_16;
			this.menuColumns.Id = 33;
            this.menuColumns.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnColumnsChoose),
			new DevExpress.XtraBars.LinkPersistInfo(this.btnColumnsBestFit),
			new DevExpress.XtraBars.LinkPersistInfo(this.btnColumnsAutoWidth)});
            this.menuColumns.Name = "menuColumns";
			this.menuColumns.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
			// 
			// btnColumnsChoose
            // 
            this.btnColumnsChoose.Caption = "Wybierz kolumny";
			this.btnColumnsChoose.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.Columns_16;
			this.btnColumnsChoose.Id = 21;
			this.btnColumnsChoose.Name = "btnColumnsChoose";
            this.btnColumnsChoose.ItemClick += new ItemClickEventHandler(BtnColumns_ItemClick);
			// 
			// btnColumnsBestFit
            // 
            this.btnColumnsBestFit.Caption = "Auto szerokość";
			this.btnColumnsBestFit.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.ColumnBestFit_16;
			this.btnColumnsBestFit.Id = 20;
			this.btnColumnsBestFit.Name = "btnColumnsBestFit";
            this.btnColumnsBestFit.ItemClick += new ItemClickEventHandler(BtnColumns_ItemClick);
			// 
			// btnColumnsAutoWidth
            // 
            this.btnColumnsAutoWidth.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnColumnsAutoWidth.Caption = "Dopasuj do okna";
			this.btnColumnsAutoWidth.Id = 36;
			this.btnColumnsAutoWidth.Name = "btnColumnsAutoWidth";
            this.btnColumnsAutoWidth.ItemClick += new ItemClickEventHandler(BtnColumns_ItemClick);
			// 
			// menuExport
            // 
            this.menuExport.Caption = "Eksport";
			this.menuExport.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.Export_16;
			this.menuExport.Id = 34;
            this.menuExport.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExportTxt),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExportCsv),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExportRtf),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExportXls),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExportXlsx),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExportPdf)});
            this.menuExport.Name = "menuExport";
			this.menuExport.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
			// btnExportTxt
            // 
            this.btnExportTxt.Caption = "TXT";
			this.btnExportTxt.Id = 6;
			this.btnExportTxt.Name = "btnExportTxt";
			this.btnExportTxt.Tag = "TXT";
            this.btnExportTxt.ItemClick += new ItemClickEventHandler(BtnExport_ItemClick);
            // 
            // btnExportCsv
            // 
            this.btnExportCsv.Caption = "CSV";
            this.btnExportCsv.Id = 3;
            this.btnExportCsv.Name = "btnExportCsv";
            this.btnExportCsv.Tag = "CSV";
            this.btnExportCsv.ItemClick += new ItemClickEventHandler(BtnExport_ItemClick);
            // 
            // btnExportRtf
            // 
            this.btnExportRtf.Caption = "RTF";
            this.btnExportRtf.Id = 7;
            this.btnExportRtf.Name = "btnExportRtf";
            this.btnExportRtf.Tag = "RTF";
            this.btnExportRtf.ItemClick += new ItemClickEventHandler(BtnExport_ItemClick);
            // 
            // btnExportXls
            // 
            this.btnExportXls.Caption = "XLS";
            this.btnExportXls.Id = 4;
            this.btnExportXls.Name = "btnExportXls";
            this.btnExportXls.Tag = "XLS";
            this.btnExportXls.ItemClick += new ItemClickEventHandler(BtnExport_ItemClick);
            // 
            // btnExportXlsx
            // 
            this.btnExportXlsx.Caption = "XLSX";
            this.btnExportXlsx.Id = 8;
            this.btnExportXlsx.Name = "btnExportXlsx";
            this.btnExportXlsx.Tag = "XLSX";
            this.btnExportXlsx.ItemClick += new ItemClickEventHandler(BtnExport_ItemClick);
            // 
            // btnExportPdf
            // 
            this.btnExportPdf.Caption = "PDF";
            this.btnExportPdf.Id = 5;
            this.btnExportPdf.Name = "btnExportPdf";
            this.btnExportPdf.Tag = "PDF";
            this.btnExportPdf.ItemClick += new ItemClickEventHandler(BtnExport_ItemClick);
			// 
			// labRowsCount
			// 
			this.labRowsCount.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.labRowsCount.Caption = "Ilość obiektów:";
			this.labRowsCount.Hint = "Ilość widocznych (ilość wszystkich)";
			this.labRowsCount.Id = 22;
			this.labRowsCount.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.labRowsCount.ItemAppearance.Normal.Options.UseFont = true;
			this.labRowsCount.Name = "labRowsCount";
			this.labRowsCount.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// labRowsCountCurrent
			// 
			this.labRowsCountCurrent.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.labRowsCountCurrent.Caption = "0";
			this.labRowsCountCurrent.Hint = "Ilość widocznych";
			this.labRowsCountCurrent.Id = 24;
			this.labRowsCountCurrent.Name = "labRowsCountCurrent";
			this.labRowsCountCurrent.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// labRowsCountTotal
			// 
			this.labRowsCountTotal.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.labRowsCountTotal.Caption = "(0)";
			this.labRowsCountTotal.Hint = "Ilość wszystkich";
			this.labRowsCountTotal.Id = 23;
			this.labRowsCountTotal.Name = "labRowsCountTotal";
			this.labRowsCountTotal.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// auxMenuBarItems
			// 
			this.auxMenuBarItems.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSorting),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuFiltering),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuGrouping),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuColumns, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuExport)});
			this.auxMenuBarItems.Manager = this.barManager;
			this.auxMenuBarItems.Name = "auxMenuBarItems";
			// 
			// auxStatusBarItems
			// 
			this.auxStatusBarItems.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.labRowsCount),
			new DevExpress.XtraBars.LinkPersistInfo(this.labRowsCountCurrent),
			new DevExpress.XtraBars.LinkPersistInfo(this.labRowsCountTotal)});
			this.auxStatusBarItems.Manager = this.barManager;
			this.auxStatusBarItems.Name = "auxStatusBarItems";
			// 
			// FeatureLayerColumnValuesFrameN
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BtnCancelSettings.TabIndex = 100;
			this.BtnCancelSettings.Text = "Anuluj";
			this.BtnCancelSettings.Visible = false;
			this.BtnOkSettings.TabIndex = 99;
			this.BtnOkSettings.Text = "Ok";
			this.BtnOkSettings.Visible = false;
			this.ButtonsPanelSettings.Visible = false;
            this.Caption = "Lista obiektów warstwy";
            this.Name = "FeatureLayerColumnValuesFrameN";
			this.Size = new System.Drawing.Size(511, 282);
			((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).EndInit();
			this.pnlContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.auxMenuBarItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.auxStatusBarItems)).EndInit();
			this.ResumeLayout(false);

		}

        #endregion

		#region Komponenty formantu

        /// <summary>
        /// The grid holding the layer's objects, exposed read-only through FeaturesGrid. Its
        /// DataSource starts out null.
        /// </summary>
        private FeaturesGridControl ctrlFeaturesGrid;

        /// <summary>
        /// Owns every bar item, with docking disabled. Item Ids are unique and stay below MaxItemId
        /// 37.
        /// </summary>
        private BarManager barManager;
        private BarButtonItem btnFilteringShow;
        private BarButtonItem btnGroupingShow;

        private BarButtonItem	btnExportCsv;
        private BarButtonItem	btnExportXls;
        private BarButtonItem	btnExportPdf;
		/// <summary>
		/// Holds the five submenu links that the constructor appends to the frame's menu bar. The
		/// true flag on menuColumns starts a new group before it.
		/// </summary>
		private PopupMenu		auxMenuBarItems;
		private BarButtonItem	btnExportTxt;
		private BarButtonItem	btnExportRtf;
		private BarButtonItem	btnExportXlsx;
		private BarButtonItem	btnFilteringClear;
		private BarButtonItem	btnGroupingClear;
		private BarButtonItem	btnSortingClear;
		private BarButtonItem	btnColumnsBestFit;
		private BarButtonItem	btnColumnsChoose;

		private BarStaticItem	labRowsCount;
		private BarStaticItem	labRowsCountTotal;
		/// <summary>
		/// Holds the three row-count labels that the constructor appends to the frame's status bar.
		/// </summary>
		private PopupMenu		auxStatusBarItems;
		/// <summary>
		/// Shows CurrentDataRowsCount. labRowsCountTotal shows TotalDataRowsCount in parentheses,
		/// and both start at zero.
		/// </summary>
		private BarStaticItem	labRowsCountCurrent;

		private BarSubItem		menuSorting;
		private BarSubItem		menuFiltering;
		private BarSubItem		menuGrouping;
		private BarSubItem		menuColumns;
		private BarSubItem		menuExport;

		private BarButtonItem btnGroupingDefault;
		/// <summary>
		/// A check-style button whose Down state follows ColumnsFitToWindow.
		/// </summary>
		private BarButtonItem btnColumnsAutoWidth;

		#endregion
	}
}
