using System;
using System.Linq;
using Obvetor.ObraTix.Model.Entities.OU;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace Obvetor.ObraTix.PrintingFramework.Reports.Report
{
    /// <summary>
    /// Klasa definiująca szablon raportu ze służby.
    /// </summary>
    public class ReportOnService : ReportTemplate
    {
        private System.ComponentModel.IContainer components = null;
        private XRLabel xrLabelSecondHeader;
        private XRLabel xrLabelHeader;
        private DevExpress.XtraReports.UI.WinControlContainer winControlContainer1;
        private DevExpress.XtraGrid.GridControl gridControlOnService;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewOnService;
        private XRLabel xrLabel1;
        private XRLabel xrLabel3;
        private XRLabel xrLabel2;
        private XRLabel xrLabel6;
        private DevExpress.XtraReports.UI.WinControlContainer winControlContainer3;
        private DevExpress.XtraGrid.GridControl gridControlIncidents;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewIncidents;
        private XRLabel xrLabel5;
        private DevExpress.XtraReports.UI.WinControlContainer winControlContainer2;
        private DevExpress.XtraGrid.GridControl gridControlSiSStandby;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSiSStandby;
        private XRLabel xrLabel4;
        private XRLabel xrLabelFireFightersInManagement;
        private XRLabel xrLabelFireFightersStandby;
        private XRLabel xrLabelTaker;
        private XRLabel xrLabelModifier;
        private XRLabel xrLabelGiver;
        private DevExpress.XtraReports.UI.WinControlContainer winControlContainer4;
        private DevExpress.XtraGrid.GridControl gridControlActions;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewActions;
        private XRLabel xrLabel11;
        private XRLabel xrLabel10;
        private XRLabel xrLabel9;
        private XRLabel xrLabel7;
        private XRPanel xrPanel1;
        private XRLabel xrLabelNote;
        private XRLabel xrLabel12;
        private XRLabel xrLabel13;
        private XRLabel xrLabel14;

        /// <summary>
        /// Konstruktor. Ustawia źródła danych i przypisuje wartości z pól raportu.
        /// </summary>
        /// <param name="report">Raport na którego podstawie tworzony jest podgląd.</param>
        /// <param name="header">Pierwsza linia nagłówka raportu.</param>
        /// <param name="secondHeader">Druga linia nagłówka raportu.</param>
        /// <param name="onService">Siła na służbie.</param>
        /// <param name="actions">Działania podczas służby.</param>
        /// <param name="incidents">Zdarzenia podczas służby.</param>
        /// <param name="sisStandby">Siły w dodatkowym podziale.</param>
        public ReportOnService(ShiftReport report, string header, string secondHeader, DevExpress.XtraGrid.Views.Grid.GridView onService, DevExpress.XtraGrid.Views.Grid.GridView actions, DevExpress.XtraGrid.Views.Grid.GridView incidents, DevExpress.XtraGrid.Views.Grid.GridView sisStandby)
        {
            //Tworzenie komponentu.
            this.InitializeComponent();

            //Przypisanie nagłówków.
            this.xrLabelHeader.Text = header;
            this.xrLabelSecondHeader.Text = secondHeader;

            //Przypisanie źródeł danych siatek raportu.
            this.gridViewOnService.Assign(onService, true);
            this.gridViewActions.Assign(actions, true);
            this.gridViewActions.Columns.RemoveAt(0);
            this.gridViewIncidents.Assign(incidents, true);
            this.gridViewSiSStandby.Assign(sisStandby, true);
            this.gridControlOnService.DataSource = onService.DataSource;
            this.gridControlActions.DataSource = ((System.Collections.Generic.List<ShiftReportIncident>)actions.DataSource).Where(x => x.Print).ToList();
            this.gridControlSiSStandby.DataSource = sisStandby.DataSource;
            this.gridControlIncidents.DataSource = incidents.DataSource;

            //Przypisanie liczby strażaków na służbie.
            this.xrLabelFireFightersInManagement.Text = report.FfSk.ToString();
            this.xrLabelFireFightersStandby.Text = report.FfPb.ToString();

            //Przypisanie sygnatur.
            this.xrLabelGiver.Text = report.PassingBsis != null ? report.PassingBsis.Name : string.Empty;
            this.xrLabelModifier.Text = report.SupervisorBsis != null ? report.SupervisorBsis.Name : string.Empty;
            this.xrLabelTaker.Text = report.TakingOverBsis != null ? report.TakingOverBsis.Name : string.Empty;

            //Przypisanie notatki.
            this.xrLabelNote.Text = report.Notes;
        }

        /// <summary>
        /// Metoda Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.xrLabelHeader = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelSecondHeader = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.gridControlOnService = new DevExpress.XtraGrid.GridControl();
            this.gridViewOnService = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.winControlContainer1 = new DevExpress.XtraReports.UI.WinControlContainer();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelFireFightersStandby = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelFireFightersInManagement = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.gridControlSiSStandby = new DevExpress.XtraGrid.GridControl();
            this.gridViewSiSStandby = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.winControlContainer2 = new DevExpress.XtraReports.UI.WinControlContainer();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.gridControlIncidents = new DevExpress.XtraGrid.GridControl();
            this.gridViewIncidents = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.winControlContainer3 = new DevExpress.XtraReports.UI.WinControlContainer();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.gridControlActions = new DevExpress.XtraGrid.GridControl();
            this.gridViewActions = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.winControlContainer4 = new DevExpress.XtraReports.UI.WinControlContainer();
            this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel11 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelGiver = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelModifier = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTaker = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPanel1 = new DevExpress.XtraReports.UI.XRPanel();
            this.xrLabel12 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel13 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel14 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelNote = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlOnService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOnService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSiSStandby)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSiSStandby)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlIncidents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewIncidents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlActions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewActions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // xrLabelTitle1
            // 
            this.xrLabelTitle1.StylePriority.UseBackColor = false;
            this.xrLabelTitle1.StylePriority.UseFont = false;
            this.xrLabelTitle1.StylePriority.UsePadding = false;
            this.xrLabelTitle1.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelDate
            // 
            this.xrLabelDate.StylePriority.UseBackColor = false;
            this.xrLabelDate.StylePriority.UseFont = false;
            this.xrLabelDate.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelTitle2
            // 
            this.xrLabelTitle2.StylePriority.UseBackColor = false;
            this.xrLabelTitle2.StylePriority.UseFont = false;
            this.xrLabelTitle2.StylePriority.UsePadding = false;
            this.xrLabelTitle2.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelAddress
            // 
            this.xrLabelAddress.StylePriority.UseFont = false;
            this.xrLabelAddress.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelCreatorHeader
            // 
            this.xrLabelCreatorHeader.StylePriority.UseFont = false;
            this.xrLabelCreatorHeader.StylePriority.UseTextAlignment = false;
            this.xrLabelCreatorHeader.Visible = false;
            // 
            // xrLabelCreator
            // 
            this.xrLabelCreator.StylePriority.UseFont = false;
            this.xrLabelCreator.StylePriority.UseTextAlignment = false;
            this.xrLabelCreator.Visible = false;
            // 
            // xrLabelCommentsHeader
            // 
            this.xrLabelCommentsHeader.StylePriority.UseFont = false;
            this.xrLabelCommentsHeader.StylePriority.UsePadding = false;
            this.xrLabelCommentsHeader.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelCommentsContent
            // 
            this.xrLabelCommentsContent.StylePriority.UseFont = false;
            this.xrLabelCommentsContent.StylePriority.UsePadding = false;
            this.xrLabelCommentsContent.StylePriority.UseTextAlignment = false;
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelNote,
            this.xrPanel1,
            this.xrLabel7,
            this.winControlContainer4,
            this.xrLabel6,
            this.winControlContainer3,
            this.xrLabel5,
            this.winControlContainer2,
            this.xrLabel4,
            this.xrLabelFireFightersInManagement,
            this.xrLabelFireFightersStandby,
            this.xrLabel3,
            this.xrLabel2,
            this.winControlContainer1,
            this.xrLabel1,
            this.xrLabelSecondHeader,
            this.xrLabelHeader});
            this.Detail.HeightF = 583F;
            // 
            // xrPageInfoCount
            // 
            this.xrPageInfoCount.StylePriority.UseFont = false;
            this.xrPageInfoCount.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelApplication
            // 
            this.xrLabelApplication.StylePriority.UseBorders = false;
            this.xrLabelApplication.StylePriority.UseFont = false;
            // 
            // xrLabelHeader
            // 
            this.xrLabelHeader.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelHeader.LocationFloat = new DevExpress.Utils.PointFloat(10.00002F, 10.00001F);
            this.xrLabelHeader.Name = "xrLabelHeader";
            this.xrLabelHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelHeader.SizeF = new System.Drawing.SizeF(607F, 33.41668F);
            this.xrLabelHeader.StylePriority.UseFont = false;
            this.xrLabelHeader.StylePriority.UseTextAlignment = false;
            this.xrLabelHeader.Text = "Raport Numer / Zmiana";
            this.xrLabelHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabelSecondHeader
            // 
            this.xrLabelSecondHeader.LocationFloat = new DevExpress.Utils.PointFloat(10.00002F, 43.83335F);
            this.xrLabelSecondHeader.Name = "xrLabelSecondHeader";
            this.xrLabelSecondHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelSecondHeader.SizeF = new System.Drawing.SizeF(606.9999F, 28.54166F);
            this.xrLabelSecondHeader.StylePriority.UseTextAlignment = false;
            this.xrLabelSecondHeader.Text = "z przebiegu służby z dnia godziny";
            this.xrLabelSecondHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel1
            // 
            this.xrLabel1.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 91.66666F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(175F, 23F);
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.Text = "1. Pełniący służbę";
            // 
            // gridControlOnService
            // 
            this.gridControlOnService.Location = new System.Drawing.Point(0, 0);
            this.gridControlOnService.MainView = this.gridViewOnService;
            this.gridControlOnService.Name = "gridControlOnService";
            this.gridControlOnService.Size = new System.Drawing.Size(562, 42);
            this.gridControlOnService.TabIndex = 0;
            this.gridControlOnService.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewOnService});
            // 
            // gridViewOnService
            // 
            this.gridViewOnService.GridControl = this.gridControlOnService;
            this.gridViewOnService.Name = "gridViewOnService";
            // 
            // winControlContainer1
            // 
            this.winControlContainer1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 114.6667F);
            this.winControlContainer1.Name = "winControlContainer1";
            this.winControlContainer1.SizeF = new System.Drawing.SizeF(585.1248F, 43.83331F);
            this.winControlContainer1.WinControl = this.gridControlOnService;
            // 
            // xrLabel2
            // 
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(10.00002F, 183.5F);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(209.375F, 25F);
            this.xrLabel2.StylePriority.UseTextAlignment = false;
            this.xrLabel2.Text = "Strażacy na stanowiskach kierowania";
            this.xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel3
            // 
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(10.00002F, 158.5F);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel3.SizeF = new System.Drawing.SizeF(209.375F, 25F);
            this.xrLabel3.StylePriority.UseTextAlignment = false;
            this.xrLabel3.Text = "Strażacy w podziale";
            this.xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelFireFightersStandby
            // 
            this.xrLabelFireFightersStandby.LocationFloat = new DevExpress.Utils.PointFloat(219.375F, 158.5F);
            this.xrLabelFireFightersStandby.Name = "xrLabelFireFightersStandby";
            this.xrLabelFireFightersStandby.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelFireFightersStandby.SizeF = new System.Drawing.SizeF(51.04163F, 25F);
            this.xrLabelFireFightersStandby.StylePriority.UseTextAlignment = false;
            this.xrLabelFireFightersStandby.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabelFireFightersInManagement
            // 
            this.xrLabelFireFightersInManagement.LocationFloat = new DevExpress.Utils.PointFloat(219.375F, 183.5F);
            this.xrLabelFireFightersInManagement.Name = "xrLabelFireFightersInManagement";
            this.xrLabelFireFightersInManagement.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelFireFightersInManagement.SizeF = new System.Drawing.SizeF(51.04163F, 25F);
            this.xrLabelFireFightersInManagement.StylePriority.UseTextAlignment = false;
            this.xrLabelFireFightersInManagement.Text = "Strażacy na stanowiskach kierowania";
            this.xrLabelFireFightersInManagement.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel4
            // 
            this.xrLabel4.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(0F, 222.9167F);
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel4.SizeF = new System.Drawing.SizeF(279.1667F, 23F);
            this.xrLabel4.StylePriority.UseFont = false;
            this.xrLabel4.Text = "2. Siły i środki w podziale bojowym";
            // 
            // gridControlSiSStandby
            // 
            this.gridControlSiSStandby.Location = new System.Drawing.Point(0, 0);
            this.gridControlSiSStandby.MainView = this.gridViewSiSStandby;
            this.gridControlSiSStandby.Name = "gridControlSiSStandby";
            this.gridControlSiSStandby.Size = new System.Drawing.Size(562, 33);
            this.gridControlSiSStandby.TabIndex = 1;
            this.gridControlSiSStandby.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSiSStandby});
            // 
            // gridViewSiSStandby
            // 
            this.gridViewSiSStandby.GridControl = this.gridControlSiSStandby;
            this.gridViewSiSStandby.Name = "gridViewSiSStandby";
            // 
            // winControlContainer2
            // 
            this.winControlContainer2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 245.9167F);
            this.winControlContainer2.Name = "winControlContainer2";
            this.winControlContainer2.SizeF = new System.Drawing.SizeF(585.1247F, 34.45834F);
            this.winControlContainer2.WinControl = this.gridControlSiSStandby;
            // 
            // xrLabel5
            // 
            this.xrLabel5.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(0F, 293.75F);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel5.SizeF = new System.Drawing.SizeF(279.1667F, 23F);
            this.xrLabel5.StylePriority.UseFont = false;
            this.xrLabel5.Text = "3. Zdarzenia za służbę";
            // 
            // gridControlIncidents
            // 
            this.gridControlIncidents.Location = new System.Drawing.Point(0, 0);
            this.gridControlIncidents.MainView = this.gridViewIncidents;
            this.gridControlIncidents.Name = "gridControlIncidents";
            this.gridControlIncidents.Size = new System.Drawing.Size(562, 39);
            this.gridControlIncidents.TabIndex = 2;
            this.gridControlIncidents.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewIncidents});
            // 
            // gridViewIncidents
            // 
            this.gridViewIncidents.GridControl = this.gridControlIncidents;
            this.gridViewIncidents.Name = "gridViewIncidents";
            // 
            // winControlContainer3
            // 
            this.winControlContainer3.LocationFloat = new DevExpress.Utils.PointFloat(0.000111262F, 316.75F);
            this.winControlContainer3.Name = "winControlContainer3";
            this.winControlContainer3.SizeF = new System.Drawing.SizeF(585.1247F, 40.54166F);
            this.winControlContainer3.WinControl = this.gridControlIncidents;
            // 
            // xrLabel6
            // 
            this.xrLabel6.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(1.589457E-05F, 367.7083F);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel6.SizeF = new System.Drawing.SizeF(279.1667F, 23F);
            this.xrLabel6.StylePriority.UseFont = false;
            this.xrLabel6.Text = "4. Podejmowane działania";
            // 
            // gridControlActions
            // 
            this.gridControlActions.Location = new System.Drawing.Point(0, 0);
            this.gridControlActions.MainView = this.gridViewActions;
            this.gridControlActions.Name = "gridControlActions";
            this.gridControlActions.Size = new System.Drawing.Size(562, 37);
            this.gridControlActions.TabIndex = 3;
            this.gridControlActions.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewActions});
            // 
            // gridViewActions
            // 
            this.gridViewActions.GridControl = this.gridControlActions;
            this.gridViewActions.Name = "gridViewActions";
            // 
            // winControlContainer4
            // 
            this.winControlContainer4.LocationFloat = new DevExpress.Utils.PointFloat(0F, 390.7083F);
            this.winControlContainer4.Name = "winControlContainer4";
            this.winControlContainer4.SizeF = new System.Drawing.SizeF(585.1247F, 38.54169F);
            this.winControlContainer4.WinControl = this.gridControlActions;
            // 
            // xrLabel7
            // 
            this.xrLabel7.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(0F, 439.5833F);
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel7.SizeF = new System.Drawing.SizeF(306.25F, 22.99997F);
            this.xrLabel7.StylePriority.UseFont = false;
            this.xrLabel7.Text = "5. Podejmowane działania administracyjne";
            // 
            // xrLabel9
            // 
            this.xrLabel9.LocationFloat = new DevExpress.Utils.PointFloat(423.9583F, 0F);
            this.xrLabel9.Name = "xrLabel9";
            this.xrLabel9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel9.SizeF = new System.Drawing.SizeF(203.0417F, 22.99994F);
            this.xrLabel9.StylePriority.UseTextAlignment = false;
            this.xrLabel9.Text = "Przyjmujący";
            this.xrLabel9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel10
            // 
            this.xrLabel10.LocationFloat = new DevExpress.Utils.PointFloat(210.125F, 0F);
            this.xrLabel10.Name = "xrLabel10";
            this.xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel10.SizeF = new System.Drawing.SizeF(213.8333F, 22.99994F);
            this.xrLabel10.StylePriority.UseTextAlignment = false;
            this.xrLabel10.Text = "Dokonujący zmiany";
            this.xrLabel10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel11
            // 
            this.xrLabel11.LocationFloat = new DevExpress.Utils.PointFloat(6.357829E-05F, 0F);
            this.xrLabel11.Name = "xrLabel11";
            this.xrLabel11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel11.SizeF = new System.Drawing.SizeF(210.1249F, 22.99994F);
            this.xrLabel11.StylePriority.UseTextAlignment = false;
            this.xrLabel11.Text = "Zdający";
            this.xrLabel11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabelGiver
            // 
            this.xrLabelGiver.LocationFloat = new DevExpress.Utils.PointFloat(0F, 51.66674F);
            this.xrLabelGiver.Name = "xrLabelGiver";
            this.xrLabelGiver.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelGiver.SizeF = new System.Drawing.SizeF(210.1249F, 22.99994F);
            this.xrLabelGiver.StylePriority.UseTextAlignment = false;
            this.xrLabelGiver.Text = "<Zdający>";
            this.xrLabelGiver.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabelModifier
            // 
            this.xrLabelModifier.LocationFloat = new DevExpress.Utils.PointFloat(210.1249F, 51.66674F);
            this.xrLabelModifier.Name = "xrLabelModifier";
            this.xrLabelModifier.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelModifier.SizeF = new System.Drawing.SizeF(213.8333F, 22.99994F);
            this.xrLabelModifier.StylePriority.UseTextAlignment = false;
            this.xrLabelModifier.Text = "<Dokonujący zmiany>";
            this.xrLabelModifier.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabelTaker
            // 
            this.xrLabelTaker.LocationFloat = new DevExpress.Utils.PointFloat(423.9583F, 51.66674F);
            this.xrLabelTaker.Name = "xrLabelTaker";
            this.xrLabelTaker.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelTaker.SizeF = new System.Drawing.SizeF(203.0417F, 22.99994F);
            this.xrLabelTaker.StylePriority.UseTextAlignment = false;
            this.xrLabelTaker.Text = "<Przyjmujący>";
            this.xrLabelTaker.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrPanel1
            // 
            this.xrPanel1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel9,
            this.xrLabel10,
            this.xrLabel11,
            this.xrLabelGiver,
            this.xrLabelModifier,
            this.xrLabelTaker,
            this.xrLabel12,
            this.xrLabel13,
            this.xrLabel14});
            this.xrPanel1.LocationFloat = new DevExpress.Utils.PointFloat(1.589457E-05F, 507.2917F);
            this.xrPanel1.Name = "xrPanel1";
            this.xrPanel1.SizeF = new System.Drawing.SizeF(627F, 74.66669F);
            // 
            // xrLabel12
            // 
            this.xrLabel12.LocationFloat = new DevExpress.Utils.PointFloat(6.357829E-05F, 28.66678F);
            this.xrLabel12.Name = "xrLabel12";
            this.xrLabel12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel12.SizeF = new System.Drawing.SizeF(210.1249F, 22.99994F);
            this.xrLabel12.StylePriority.UseTextAlignment = false;
            this.xrLabel12.Text = ". . . . . . . . . . . . . . . . . . . . . . ";
            this.xrLabel12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel13
            // 
            this.xrLabel13.LocationFloat = new DevExpress.Utils.PointFloat(210.1249F, 28.66678F);
            this.xrLabel13.Name = "xrLabel13";
            this.xrLabel13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel13.SizeF = new System.Drawing.SizeF(213.8333F, 22.99994F);
            this.xrLabel13.StylePriority.UseTextAlignment = false;
            this.xrLabel13.Text = ". . . . . . . . . . . . . . . . . . . . . . ";
            this.xrLabel13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel14
            // 
            this.xrLabel14.LocationFloat = new DevExpress.Utils.PointFloat(423.9584F, 28.66675F);
            this.xrLabel14.Name = "xrLabel14";
            this.xrLabel14.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel14.SizeF = new System.Drawing.SizeF(203.0417F, 22.99994F);
            this.xrLabel14.StylePriority.UseTextAlignment = false;
            this.xrLabel14.Text = ". . . . . . . . . . . . . . . . . . . . . . ";
            this.xrLabel14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabelNote
            // 
            this.xrLabelNote.LocationFloat = new DevExpress.Utils.PointFloat(9.999959F, 462.5833F);
            this.xrLabelNote.Multiline = true;
            this.xrLabelNote.Name = "xrLabelNote";
            this.xrLabelNote.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelNote.SizeF = new System.Drawing.SizeF(607.0001F, 21.95828F);
            this.xrLabelNote.StylePriority.UseTextAlignment = false;
            this.xrLabelNote.Text = "xrLabelNote";
            this.xrLabelNote.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // ReportOnService
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader,
            this.ReportFooter});
            this.Version = "10.1";
            ((System.ComponentModel.ISupportInitialize)(this.gridControlOnService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOnService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSiSStandby)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSiSStandby)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlIncidents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewIncidents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlActions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewActions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
