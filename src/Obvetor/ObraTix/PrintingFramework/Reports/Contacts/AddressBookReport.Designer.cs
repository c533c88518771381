using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Grid;

namespace Obvetor.ObraTix.PrintingFramework.Reports.Contacts
{
    public class AddressBookReport : ReportTemplate
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraReports.UI.WinControlContainer winControlContainer1;
        private DevExpress.XtraGrid.GridControl gridControlAddressBook;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewAddressBook;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnContactName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnContactTypeName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnContactSubtype;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnContactValueDisplayText;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDescription;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnGroupName;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFunction;

        /// <summary>
        /// Konstruktor. Tworzy obiekt Wydruku metodą <see cref="AddressBookReport"/> dla wybranch kontaktów. 
        /// </summary>
        /// <param name="rows">Dane wierszy do utworzenia listy kontaktów.</param>
        /// <param name="functionVisible">Określa, czy funkcja kontaktu jest widoczna.</param>
        public AddressBookReport(List<AddressBookPrintRow> rows, bool functionVisible)
        {
            InitializeComponent();

            gridViewAddressBook.Columns["Function"].Visible = functionVisible; 

            gridControlAddressBook.DataSource = rows;
            gridViewAddressBook.BestFitColumns();
        }

        private void GridViewAddressBook_CellMerge(object sender, CellMergeEventArgs e)
        {
            var r1 = gridViewAddressBook.GetRow(e.RowHandle1) as AddressBookPrintRow;
            var r2 = gridViewAddressBook.GetRow(e.RowHandle2) as AddressBookPrintRow;
            if (r1 != null && r2 != null && r1.ContactObjectId != r2.ContactObjectId)
            {
                e.Merge = false;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tworzy kontarolki wydruku i ustawia ich właściwości.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.winControlContainer1 = new DevExpress.XtraReports.UI.WinControlContainer();
            this.gridControlAddressBook = new DevExpress.XtraGrid.GridControl();
            this.gridViewAddressBook = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnContactName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.gridColumnFunction = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnContactTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnContactSubtype = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnContactValueDisplayText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnGroupName = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlAddressBook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAddressBook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.winControlContainer1});
            this.Detail.HeightF = 100F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // winControlContainer1
            // 
            this.winControlContainer1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.winControlContainer1.Name = "winControlContainer1";
            this.winControlContainer1.SizeF = new System.Drawing.SizeF(969F, 100F);
            this.winControlContainer1.WinControl = this.gridControlAddressBook;
            // 
            // gridControlAddressBook
            // 
            this.gridControlAddressBook.Location = new System.Drawing.Point(0, 0);
            this.gridControlAddressBook.MainView = this.gridViewAddressBook;
            this.gridControlAddressBook.Name = "gridControlAddressBook";
            this.gridControlAddressBook.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
            this.gridControlAddressBook.Size = new System.Drawing.Size(930, 96);
            this.gridControlAddressBook.TabIndex = 0;
            this.gridControlAddressBook.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewAddressBook});
            // 
            // gridViewAddressBook
            // 
            this.gridViewAddressBook.AppearancePrint.Row.Options.UseTextOptions = true;
            this.gridViewAddressBook.AppearancePrint.Row.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridViewAddressBook.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnContactName,
            this.gridColumnFunction,
            this.gridColumnContactTypeName,
            this.gridColumnContactSubtype,
            this.gridColumnContactValueDisplayText,
            this.gridColumnDescription,
            this.gridColumnGroupName});
            this.gridViewAddressBook.GridControl = this.gridControlAddressBook;
            this.gridViewAddressBook.Name = "gridViewAddressBook";
            this.gridViewAddressBook.OptionsPrint.UsePrintStyles = true;
            this.gridViewAddressBook.OptionsView.AllowCellMerge = true;           
            this.gridViewAddressBook.OptionsView.RowAutoHeight = true;            
            this.gridViewAddressBook.CellMerge += new DevExpress.XtraGrid.Views.Grid.CellMergeEventHandler(this.GridViewAddressBook_CellMerge);
            // 
            // gridColumnContactName
            // 
            this.gridColumnContactName.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumnContactName.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumnContactName.Caption = "Nazwa";
            this.gridColumnContactName.ColumnEdit = this.repositoryItemMemoEdit1;
            this.gridColumnContactName.FieldName = "Name";
            this.gridColumnContactName.MaxWidth = 200;
            this.gridColumnContactName.MinWidth = 80;
            this.gridColumnContactName.Name = "gridColumnContactName";
            this.gridColumnContactName.Visible = true;
            this.gridColumnContactName.VisibleIndex = 0;
            this.gridColumnContactName.Width = 131;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Appearance.Options.UseTextOptions = true;
            this.repositoryItemMemoEdit1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            //
            // gridColumnFunction
            // 
            this.gridColumnFunction.Caption = "Funkcja";
            this.gridColumnFunction.FieldName = "Function";
            this.gridColumnFunction.MaxWidth = 200;
            this.gridColumnFunction.MinWidth = 80;
            this.gridColumnFunction.Name = "gridColumnFunction";
            this.gridColumnFunction.Visible = true;
            this.gridColumnFunction.VisibleIndex = 1;
            this.gridColumnFunction.Width = 100;
            // 
            // gridColumnContactTypeName
            // 
            this.gridColumnContactTypeName.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumnContactTypeName.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumnContactTypeName.Caption = "Typ kontaktu";
            this.gridColumnContactTypeName.ColumnEdit = this.repositoryItemMemoEdit1;
            this.gridColumnContactTypeName.FieldName = "Type";
            this.gridColumnContactTypeName.MaxWidth = 200;
            this.gridColumnContactTypeName.MinWidth = 80;
            this.gridColumnContactTypeName.Name = "gridColumnContactTypeName";
            this.gridColumnContactTypeName.Visible = true;
            this.gridColumnContactTypeName.VisibleIndex = 2;
            this.gridColumnContactTypeName.Width = 131;
            // 
            // gridColumnContactSubtype
            // 
            this.gridColumnContactSubtype.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumnContactSubtype.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumnContactSubtype.Caption = "Podtyp kontaktu";
            this.gridColumnContactSubtype.ColumnEdit = this.repositoryItemMemoEdit1;
            this.gridColumnContactSubtype.FieldName = "Subtype";
            this.gridColumnContactSubtype.MaxWidth = 200;
            this.gridColumnContactSubtype.MinWidth = 80;
            this.gridColumnContactSubtype.Name = "gridColumnContactSubtype";
            this.gridColumnContactSubtype.Visible = true;
            this.gridColumnContactSubtype.VisibleIndex = 3;
            this.gridColumnContactSubtype.Width = 131;
            // 
            // gridColumnContactValueDisplayText
            // 
            this.gridColumnContactValueDisplayText.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumnContactValueDisplayText.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumnContactValueDisplayText.Caption = "Wartość";
            this.gridColumnContactValueDisplayText.ColumnEdit = this.repositoryItemMemoEdit1;
            this.gridColumnContactValueDisplayText.FieldName = "Value";
            this.gridColumnContactValueDisplayText.MaxWidth = 200;
            this.gridColumnContactValueDisplayText.MinWidth = 80;
            this.gridColumnContactValueDisplayText.Name = "gridColumnContactValueDisplayText";
            this.gridColumnContactValueDisplayText.Visible = true;
            this.gridColumnContactValueDisplayText.VisibleIndex = 4;
            this.gridColumnContactValueDisplayText.Width = 131;
            // 
            // gridColumnDescription
            // 
            this.gridColumnDescription.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumnDescription.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumnDescription.Caption = "Opis";
            this.gridColumnDescription.ColumnEdit = this.repositoryItemMemoEdit1;
            this.gridColumnDescription.FieldName = "Description";
            this.gridColumnDescription.MaxWidth = 200;
            this.gridColumnDescription.MinWidth = 80;
            this.gridColumnDescription.Name = "gridColumnDescription";
            this.gridColumnDescription.Visible = true;
            this.gridColumnDescription.VisibleIndex = 5;
            this.gridColumnDescription.Width = 120;
            // 
            // gridColumnGroupName
            // 
            this.gridColumnGroupName.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumnGroupName.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumnGroupName.Caption = "Grupy";
            this.gridColumnGroupName.ColumnEdit = this.repositoryItemMemoEdit1;
            this.gridColumnGroupName.FieldName = "Group";
            this.gridColumnGroupName.MaxWidth = 200;
            this.gridColumnGroupName.MinWidth = 80;
            this.gridColumnGroupName.Name = "gridColumnGroupName";
            this.gridColumnGroupName.Visible = true;
            this.gridColumnGroupName.VisibleIndex = 6;
            this.gridColumnGroupName.Width = 100;
            // 
            // AddressBookReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.BottomMargin});
            this.Landscape = true;
            this.Version = "10.1";
            ((System.ComponentModel.ISupportInitialize)(this.gridControlAddressBook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAddressBook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
