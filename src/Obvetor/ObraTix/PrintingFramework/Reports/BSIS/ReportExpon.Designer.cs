using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraReports.UI;

namespace Obvetor.ObraTix.PrintingFramework.Reports.BSIS
{
    partial class ReportExpon
    {
        private DevExpress.XtraReports.UI.XRLabel xrLabelIntroductionDateEdit;
        private DevExpress.XtraReports.UI.XRLabel xrLabelIntroductionDate;
        private DevExpress.XtraReports.UI.XRLabel xrLabelChassisYearEdit;
        private DevExpress.XtraReports.UI.XRLabel xrLabelEngineTypeEdit;
        private DevExpress.XtraReports.UI.XRLabel xrLabelChassisYear;
        private DevExpress.XtraReports.UI.XRLabel xrLabelDestination;
        private DevExpress.XtraReports.UI.XRLabel xrLabel6;
        private DevExpress.XtraReports.UI.XRLabel xrLabel7;
        private DevExpress.XtraReports.UI.XRLabel xrLabel5;
        private DevExpress.XtraReports.UI.XRLabel xrLabelDestinationEdit;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRLabel xrLabelVarietySymbolEdit;
        private DevExpress.XtraReports.UI.XRLabel xrLabelParameters;
        private DevExpress.XtraReports.UI.XRLabel xrLabelVarietySymbol;
        private DevExpress.XtraReports.UI.XRLabel xrLabelKindSymbol;
        private DevExpress.XtraReports.UI.XRLabel xrLabelKindSymbolEdit;
        private DevExpress.XtraReports.UI.XRLabel xrLabelParametersEdit;
        private DevExpress.XtraReports.UI.XRLabel xrLabelEngineNoEdit;
        private DevExpress.XtraReports.UI.XRLabel xrLabelEngineType;
        private DevExpress.XtraReports.UI.XRLabel xrLabelEngineNo;
        private DevExpress.XtraReports.UI.XRLabel xrLabelChassisNo;
        private DevExpress.XtraReports.UI.XRLabel xrLabelChassisNoEdit;
        private IContainer components = null;
        private XRLabel xrLabelChassisTypeEdit;
        private XRLabel xrLabelChassisModel;
        private XRLabel xrLabelChassisType;
        private XRLabel xrLabelChassisBrand;
        private XRLabel xrLabelChassisBrandEdit;
        private XRLabel xrLabelChassisModelEdit;
        private XRLabel xrLabelCarSignEdit;
        private XRLabel xrLabelBodyType;
        private XRLabel xrLabelCarSign;
        private XRLabel xrLabelBodyProducer;
        private XRLabel xrLabelBodyProducerEdit;
        private XRLabel xrLabelRegNo;
        private XRLabel xrLabelRegNoEdit;
        private XRLabel xrLabel2;
        private XRLabel xrLabelInternalNo;
        private XRLabel xrLabelInternalNoEdit;
        private XRLabel xrLabelOperationCode;
        private XRLabel xrLabel4;
        private XRLabel xrLabelOuNumberEdit;
        private XRLabel xrLabelOuNumber;
        private XRLabel xrLabel3;
        private XRLabel xrLabelOperationCodeEdit;
        private XRLabel xrLabelBodyTypeEdit;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelDestinationEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelDestination = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelIntroductionDateEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelIntroductionDate = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelChassisYearEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelChassisYear = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelEngineTypeEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelEngineType = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelEngineNoEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelEngineNo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelChassisNoEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelChassisNo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelParametersEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelParameters = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelVarietySymbolEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelVarietySymbol = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelKindSymbolEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelKindSymbol = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelBodyTypeEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelBodyType = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelCarSignEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelCarSign = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelBodyProducerEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelBodyProducer = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelChassisModelEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelChassisModel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelChassisTypeEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelChassisType = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelChassisBrandEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelChassisBrand = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelOuNumberEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelOuNumber = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelOperationCodeEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelOperationCode = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelRegNoEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelRegNo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelInternalNoEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelInternalNo = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.xrLabelTitle1.StylePriority.UseBackColor = false;
            this.xrLabelTitle1.StylePriority.UseFont = false;
            this.xrLabelTitle1.StylePriority.UsePadding = false;
            this.xrLabelTitle1.StylePriority.UseTextAlignment = false;
            this.xrLabelDate.StylePriority.UseBackColor = false;
            this.xrLabelDate.StylePriority.UseFont = false;
            this.xrLabelDate.StylePriority.UseTextAlignment = false;
            this.xrLabelTitle2.StylePriority.UseBackColor = false;
            this.xrLabelTitle2.StylePriority.UseFont = false;
            this.xrLabelTitle2.StylePriority.UsePadding = false;
            this.xrLabelTitle2.StylePriority.UseTextAlignment = false;
            this.xrLabelAddress.StylePriority.UseFont = false;
            this.xrLabelAddress.StylePriority.UseTextAlignment = false;
            this.xrLabelCreatorHeader.StylePriority.UseFont = false;
            this.xrLabelCreatorHeader.StylePriority.UseTextAlignment = false;
            this.xrLabelCreatorHeader.Visible = false;
            this.xrLabelCreator.StylePriority.UseFont = false;
            this.xrLabelCreator.StylePriority.UseTextAlignment = false;
            this.xrLabelCreator.Visible = false;
            this.xrLabelCommentsHeader.StylePriority.UseFont = false;
            this.xrLabelCommentsHeader.StylePriority.UsePadding = false;
            this.xrLabelCommentsHeader.StylePriority.UseTextAlignment = false;
            this.xrLabelCommentsContent.StylePriority.UseFont = false;
            this.xrLabelCommentsContent.StylePriority.UsePadding = false;
            this.xrLabelCommentsContent.StylePriority.UseTextAlignment = false;
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelChassisTypeEdit,
            this.xrLabelChassisModel,
            this.xrLabelChassisType,
            this.xrLabelChassisBrand,
            this.xrLabelChassisBrandEdit,
            this.xrLabelChassisModelEdit,
            this.xrLabelCarSignEdit,
            this.xrLabelBodyType,
            this.xrLabelCarSign,
            this.xrLabelBodyProducer,
            this.xrLabelBodyProducerEdit,
            this.xrLabelRegNo,
            this.xrLabelRegNoEdit,
            this.xrLabel2,
            this.xrLabelInternalNo,
            this.xrLabelInternalNoEdit,
            this.xrLabelOperationCode,
            this.xrLabel4,
            this.xrLabelOuNumberEdit,
            this.xrLabelOuNumber,
            this.xrLabel3,
            this.xrLabelOperationCodeEdit,
            this.xrLabelBodyTypeEdit,
            this.xrLabelIntroductionDate,
            this.xrLabelIntroductionDateEdit,
            this.xrLabelChassisYearEdit,
            this.xrLabelEngineTypeEdit,
            this.xrLabelChassisYear,
            this.xrLabelDestination,
            this.xrLabel6,
            this.xrLabel7,
            this.xrLabel5,
            this.xrLabelDestinationEdit,
            this.xrLabel1,
            this.xrLabelVarietySymbolEdit,
            this.xrLabelParameters,
            this.xrLabelVarietySymbol,
            this.xrLabelKindSymbol,
            this.xrLabelKindSymbolEdit,
            this.xrLabelParametersEdit,
            this.xrLabelEngineNoEdit,
            this.xrLabelEngineType,
            this.xrLabelEngineNo,
            this.xrLabelChassisNo,
            this.xrLabelChassisNoEdit});
            this.Detail.HeightF = 709F;
            this.Detail.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Detail_BeforePrint);
            // 
            // xrLabel7
            // 
            this.xrLabel7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(426.0417F, 662.5F);
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel7.SizeF = new System.Drawing.SizeF(198F, 17F);
            this.xrLabel7.StylePriority.UseFont = false;
            this.xrLabel7.StylePriority.UseTextAlignment = false;
            this.xrLabel7.Text = "................................................";
            this.xrLabel7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel6
            // 
            this.xrLabel6.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(426.0417F, 687.5F);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel6.SizeF = new System.Drawing.SizeF(198F, 21F);
            this.xrLabel6.StylePriority.UseFont = false;
            this.xrLabel6.StylePriority.UseTextAlignment = false;
            this.xrLabel6.Text = "/podpis kierownika komórki transportowej/";
            this.xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel5
            // 
            this.xrLabel5.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(1.041667F, 687.5F);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel5.SizeF = new System.Drawing.SizeF(180F, 21F);
            this.xrLabel5.StylePriority.UseBackColor = false;
            this.xrLabel5.StylePriority.UseFont = false;
            this.xrLabel5.StylePriority.UseTextAlignment = false;
            this.xrLabel5.Text = "/stopień, imie i nazwisko osoby sporządzającej/";
            this.xrLabel5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel1
            // 
            this.xrLabel1.AutoWidth = true;
            this.xrLabel1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(1.041667F, 662.5F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(271F, 17F);
            this.xrLabel1.StylePriority.UseBackColor = false;
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "aa";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabel1.WordWrap = false;
            // 
            // xrLabelDestinationEdit
            // 
            this.xrLabelDestinationEdit.AutoWidth = true;
            this.xrLabelDestinationEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelDestinationEdit.LocationFloat = new DevExpress.Utils.PointFloat(213.5417F, 612.5F);
            this.xrLabelDestinationEdit.Name = "xrLabelDestinationEdit";
            this.xrLabelDestinationEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelDestinationEdit.SizeF = new System.Drawing.SizeF(117F, 17F);
            this.xrLabelDestinationEdit.StylePriority.UseFont = false;
            this.xrLabelDestinationEdit.StylePriority.UseTextAlignment = false;
            this.xrLabelDestinationEdit.Text = "aa";
            this.xrLabelDestinationEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabelDestinationEdit.WordWrap = false;
            // 
            // xrLabelDestination
            // 
            this.xrLabelDestination.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelDestination.LocationFloat = new DevExpress.Utils.PointFloat(1.041667F, 612.5F);
            this.xrLabelDestination.Name = "xrLabelDestination";
            this.xrLabelDestination.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelDestination.SizeF = new System.Drawing.SizeF(208F, 17F);
            this.xrLabelDestination.StylePriority.UseFont = false;
            this.xrLabelDestination.StylePriority.UseTextAlignment = false;
            this.xrLabelDestination.Text = "19. PRZEZNACZENIE POJAZDU";
            this.xrLabelDestination.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelIntroductionDateEdit
            // 
            this.xrLabelIntroductionDateEdit.AutoWidth = true;
            this.xrLabelIntroductionDateEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelIntroductionDateEdit.LocationFloat = new DevExpress.Utils.PointFloat(318.0417F, 575F);
            this.xrLabelIntroductionDateEdit.Name = "xrLabelIntroductionDateEdit";
            this.xrLabelIntroductionDateEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelIntroductionDateEdit.SizeF = new System.Drawing.SizeF(117F, 17F);
            this.xrLabelIntroductionDateEdit.StylePriority.UseFont = false;
            this.xrLabelIntroductionDateEdit.StylePriority.UseTextAlignment = false;
            this.xrLabelIntroductionDateEdit.Text = "aa";
            this.xrLabelIntroductionDateEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabelIntroductionDateEdit.WordWrap = false;
            // 
            // xrLabelIntroductionDate
            // 
            this.xrLabelIntroductionDate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelIntroductionDate.LocationFloat = new DevExpress.Utils.PointFloat(1.041667F, 575F);
            this.xrLabelIntroductionDate.Name = "xrLabelIntroductionDate";
            this.xrLabelIntroductionDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelIntroductionDate.SizeF = new System.Drawing.SizeF(317F, 17F);
            this.xrLabelIntroductionDate.StylePriority.UseFont = false;
            this.xrLabelIntroductionDate.StylePriority.UseTextAlignment = false;
            this.xrLabelIntroductionDate.Text = "18. DATA WPROWADZENIA DO EKSPLOATACJI";
            this.xrLabelIntroductionDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelChassisYearEdit
            // 
            this.xrLabelChassisYearEdit.AutoWidth = true;
            this.xrLabelChassisYearEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelChassisYearEdit.LocationFloat = new DevExpress.Utils.PointFloat(226.0417F, 550F);
            this.xrLabelChassisYearEdit.Name = "xrLabelChassisYearEdit";
            this.xrLabelChassisYearEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelChassisYearEdit.SizeF = new System.Drawing.SizeF(117F, 17F);
            this.xrLabelChassisYearEdit.StylePriority.UseFont = false;
            this.xrLabelChassisYearEdit.StylePriority.UseTextAlignment = false;
            this.xrLabelChassisYearEdit.Text = "aa";
            this.xrLabelChassisYearEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabelChassisYearEdit.WordWrap = false;
            // 
            // xrLabelChassisYear
            // 
            this.xrLabelChassisYear.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelChassisYear.LocationFloat = new DevExpress.Utils.PointFloat(1.041667F, 550F);
            this.xrLabelChassisYear.Name = "xrLabelChassisYear";
            this.xrLabelChassisYear.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelChassisYear.SizeF = new System.Drawing.SizeF(225F, 17F);
            this.xrLabelChassisYear.StylePriority.UseFont = false;
            this.xrLabelChassisYear.StylePriority.UseTextAlignment = false;
            this.xrLabelChassisYear.Text = "17. ROK PRODUKCJI PODWOZIA";
            this.xrLabelChassisYear.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelEngineTypeEdit
            // 
            this.xrLabelEngineTypeEdit.AutoWidth = true;
            this.xrLabelEngineTypeEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelEngineTypeEdit.LocationFloat = new DevExpress.Utils.PointFloat(118.0417F, 512.4999F);
            this.xrLabelEngineTypeEdit.Name = "xrLabelEngineTypeEdit";
            this.xrLabelEngineTypeEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelEngineTypeEdit.SizeF = new System.Drawing.SizeF(117F, 17F);
            this.xrLabelEngineTypeEdit.StylePriority.UseFont = false;
            this.xrLabelEngineTypeEdit.StylePriority.UseTextAlignment = false;
            this.xrLabelEngineTypeEdit.Text = "aa";
            this.xrLabelEngineTypeEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabelEngineTypeEdit.WordWrap = false;
            // 
            // xrLabelEngineType
            // 
            this.xrLabelEngineType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelEngineType.LocationFloat = new DevExpress.Utils.PointFloat(1.041667F, 512.5F);
            this.xrLabelEngineType.Name = "xrLabelEngineType";
            this.xrLabelEngineType.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelEngineType.SizeF = new System.Drawing.SizeF(117F, 17F);
            this.xrLabelEngineType.StylePriority.UseFont = false;
            this.xrLabelEngineType.StylePriority.UseTextAlignment = false;
            this.xrLabelEngineType.Text = "16. TYP SILNIKA";
            this.xrLabelEngineType.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelEngineNoEdit
            // 
            this.xrLabelEngineNoEdit.AutoWidth = true;
            this.xrLabelEngineNoEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelEngineNoEdit.LocationFloat = new DevExpress.Utils.PointFloat(113.5417F, 487.5F);
            this.xrLabelEngineNoEdit.Name = "xrLabelEngineNoEdit";
            this.xrLabelEngineNoEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelEngineNoEdit.SizeF = new System.Drawing.SizeF(117F, 17F);
            this.xrLabelEngineNoEdit.StylePriority.UseFont = false;
            this.xrLabelEngineNoEdit.StylePriority.UseTextAlignment = false;
            this.xrLabelEngineNoEdit.Text = "aa";
            this.xrLabelEngineNoEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabelEngineNoEdit.WordWrap = false;
            // 
            // xrLabelEngineNo
            // 
            this.xrLabelEngineNo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelEngineNo.LocationFloat = new DevExpress.Utils.PointFloat(1.041667F, 487.5F);
            this.xrLabelEngineNo.Name = "xrLabelEngineNo";
            this.xrLabelEngineNo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelEngineNo.SizeF = new System.Drawing.SizeF(108F, 17F);
            this.xrLabelEngineNo.StylePriority.UseFont = false;
            this.xrLabelEngineNo.StylePriority.UseTextAlignment = false;
            this.xrLabelEngineNo.Text = "15. NR SILNIKA";
            this.xrLabelEngineNo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelChassisNoEdit
            // 
            this.xrLabelChassisNoEdit.AutoWidth = true;
            this.xrLabelChassisNoEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelChassisNoEdit.LocationFloat = new DevExpress.Utils.PointFloat(126.0417F, 450F);
            this.xrLabelChassisNoEdit.Name = "xrLabelChassisNoEdit";
            this.xrLabelChassisNoEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelChassisNoEdit.SizeF = new System.Drawing.SizeF(117F, 17F);
            this.xrLabelChassisNoEdit.StylePriority.UseFont = false;
            this.xrLabelChassisNoEdit.StylePriority.UseTextAlignment = false;
            this.xrLabelChassisNoEdit.Text = "aa";
            this.xrLabelChassisNoEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabelChassisNoEdit.WordWrap = false;
            // 
            // xrLabelChassisNo
            // 
            this.xrLabelChassisNo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelChassisNo.LocationFloat = new DevExpress.Utils.PointFloat(1.041667F, 450F);
            this.xrLabelChassisNo.Name = "xrLabelChassisNo";
            this.xrLabelChassisNo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelChassisNo.SizeF = new System.Drawing.SizeF(125F, 17F);
            this.xrLabelChassisNo.StylePriority.UseFont = false;
            this.xrLabelChassisNo.StylePriority.UseTextAlignment = false;
            this.xrLabelChassisNo.Text = "14. NR PODWOZIA";
            this.xrLabelChassisNo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelParametersEdit
            // 
            this.xrLabelParametersEdit.AutoWidth = true;
            this.xrLabelParametersEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelParametersEdit.LocationFloat = new DevExpress.Utils.PointFloat(276.0417F, 425F);
            this.xrLabelParametersEdit.Name = "xrLabelParametersEdit";
            this.xrLabelParametersEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelParametersEdit.SizeF = new System.Drawing.SizeF(117F, 17F);
            this.xrLabelParametersEdit.StylePriority.UseFont = false;
            this.xrLabelParametersEdit.StylePriority.UseTextAlignment = false;
            this.xrLabelParametersEdit.Text = "aa";
            this.xrLabelParametersEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabelParametersEdit.WordWrap = false;
            // 
            // xrLabelParameters
            // 
            this.xrLabelParameters.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelParameters.LocationFloat = new DevExpress.Utils.PointFloat(1.041667F, 425F);
            this.xrLabelParameters.Name = "xrLabelParameters";
            this.xrLabelParameters.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelParameters.SizeF = new System.Drawing.SizeF(275F, 17F);
            this.xrLabelParameters.StylePriority.UseFont = false;
            this.xrLabelParameters.StylePriority.UseTextAlignment = false;
            this.xrLabelParameters.Text = "13. PARAMETRY CHARAKTERYSTYCZNE";
            this.xrLabelParameters.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelVarietySymbolEdit
            // 
            this.xrLabelVarietySymbolEdit.AutoWidth = true;
            this.xrLabelVarietySymbolEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelVarietySymbolEdit.LocationFloat = new DevExpress.Utils.PointFloat(151.0417F, 387.5F);
            this.xrLabelVarietySymbolEdit.Name = "xrLabelVarietySymbolEdit";
            this.xrLabelVarietySymbolEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelVarietySymbolEdit.SizeF = new System.Drawing.SizeF(117F, 17F);
            this.xrLabelVarietySymbolEdit.StylePriority.UseFont = false;
            this.xrLabelVarietySymbolEdit.StylePriority.UseTextAlignment = false;
            this.xrLabelVarietySymbolEdit.Text = "aa";
            this.xrLabelVarietySymbolEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabelVarietySymbolEdit.WordWrap = false;
            // 
            // xrLabelVarietySymbol
            // 
            this.xrLabelVarietySymbol.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelVarietySymbol.LocationFloat = new DevExpress.Utils.PointFloat(1.041667F, 387.5F);
            this.xrLabelVarietySymbol.Name = "xrLabelVarietySymbol";
            this.xrLabelVarietySymbol.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelVarietySymbol.SizeF = new System.Drawing.SizeF(150F, 17F);
            this.xrLabelVarietySymbol.StylePriority.UseFont = false;
            this.xrLabelVarietySymbol.StylePriority.UseTextAlignment = false;
            this.xrLabelVarietySymbol.Text = "12. SYMBOL ODMIANY";
            this.xrLabelVarietySymbol.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelKindSymbolEdit
            // 
            this.xrLabelKindSymbolEdit.AutoWidth = true;
            this.xrLabelKindSymbolEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelKindSymbolEdit.LocationFloat = new DevExpress.Utils.PointFloat(201.0417F, 362.5F);
            this.xrLabelKindSymbolEdit.Name = "xrLabelKindSymbolEdit";
            this.xrLabelKindSymbolEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelKindSymbolEdit.SizeF = new System.Drawing.SizeF(117F, 17F);
            this.xrLabelKindSymbolEdit.StylePriority.UseFont = false;
            this.xrLabelKindSymbolEdit.StylePriority.UseTextAlignment = false;
            this.xrLabelKindSymbolEdit.Text = "aa";
            this.xrLabelKindSymbolEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabelKindSymbolEdit.WordWrap = false;
            // 
            // xrLabelKindSymbol
            // 
            this.xrLabelKindSymbol.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelKindSymbol.LocationFloat = new DevExpress.Utils.PointFloat(1.041667F, 362.5F);
            this.xrLabelKindSymbol.Name = "xrLabelKindSymbol";
            this.xrLabelKindSymbol.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelKindSymbol.SizeF = new System.Drawing.SizeF(200F, 17F);
            this.xrLabelKindSymbol.StylePriority.UseFont = false;
            this.xrLabelKindSymbol.StylePriority.UseTextAlignment = false;
            this.xrLabelKindSymbol.Text = "11. SYMBOL RODZAJU (L,S,C)";
            this.xrLabelKindSymbol.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelBodyTypeEdit
            // 
            this.xrLabelBodyTypeEdit.AutoWidth = true;
            this.xrLabelBodyTypeEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelBodyTypeEdit.LocationFloat = new DevExpress.Utils.PointFloat(188.5417F, 325F);
            this.xrLabelBodyTypeEdit.Name = "xrLabelBodyTypeEdit";
            this.xrLabelBodyTypeEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelBodyTypeEdit.SizeF = new System.Drawing.SizeF(117F, 17F);
            this.xrLabelBodyTypeEdit.StylePriority.UseFont = false;
            this.xrLabelBodyTypeEdit.StylePriority.UseTextAlignment = false;
            this.xrLabelBodyTypeEdit.Text = "aa";
            this.xrLabelBodyTypeEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabelBodyTypeEdit.WordWrap = false;
            // 
            // xrLabelBodyType
            // 
            this.xrLabelBodyType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelBodyType.LocationFloat = new DevExpress.Utils.PointFloat(1.041667F, 325F);
            this.xrLabelBodyType.Name = "xrLabelBodyType";
            this.xrLabelBodyType.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelBodyType.SizeF = new System.Drawing.SizeF(183F, 17F);
            this.xrLabelBodyType.StylePriority.UseFont = false;
            this.xrLabelBodyType.StylePriority.UseTextAlignment = false;
            this.xrLabelBodyType.Text = "10. TYP NADWOZIA (G,S,P)";
            this.xrLabelBodyType.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCarSignEdit
            // 
            this.xrLabelCarSignEdit.AutoWidth = true;
            this.xrLabelCarSignEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelCarSignEdit.LocationFloat = new DevExpress.Utils.PointFloat(401.0417F, 300F);
            this.xrLabelCarSignEdit.Name = "xrLabelCarSignEdit";
            this.xrLabelCarSignEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelCarSignEdit.SizeF = new System.Drawing.SizeF(117F, 17F);
            this.xrLabelCarSignEdit.StylePriority.UseFont = false;
            this.xrLabelCarSignEdit.StylePriority.UseTextAlignment = false;
            this.xrLabelCarSignEdit.Text = "aa";
            this.xrLabelCarSignEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabelCarSignEdit.WordWrap = false;
            // 
            // xrLabelCarSign
            // 
            this.xrLabelCarSign.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelCarSign.LocationFloat = new DevExpress.Utils.PointFloat(1.041667F, 300F);
            this.xrLabelCarSign.Name = "xrLabelCarSign";
            this.xrLabelCarSign.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelCarSign.SizeF = new System.Drawing.SizeF(400F, 17F);
            this.xrLabelCarSign.StylePriority.UseFont = false;
            this.xrLabelCarSign.StylePriority.UseTextAlignment = false;
            this.xrLabelCarSign.Text = "9. OZNACZENIE SAMOCHODU wg PRODUCENTA NADWOZIA";
            this.xrLabelCarSign.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelBodyProducerEdit
            // 
            this.xrLabelBodyProducerEdit.AutoWidth = true;
            this.xrLabelBodyProducerEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelBodyProducerEdit.LocationFloat = new DevExpress.Utils.PointFloat(188.5417F, 262.5F);
            this.xrLabelBodyProducerEdit.Name = "xrLabelBodyProducerEdit";
            this.xrLabelBodyProducerEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelBodyProducerEdit.SizeF = new System.Drawing.SizeF(117F, 17F);
            this.xrLabelBodyProducerEdit.StylePriority.UseFont = false;
            this.xrLabelBodyProducerEdit.StylePriority.UseTextAlignment = false;
            this.xrLabelBodyProducerEdit.Text = "aa";
            this.xrLabelBodyProducerEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabelBodyProducerEdit.WordWrap = false;
            // 
            // xrLabelBodyProducer
            // 
            this.xrLabelBodyProducer.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelBodyProducer.LocationFloat = new DevExpress.Utils.PointFloat(1.041667F, 262.5F);
            this.xrLabelBodyProducer.Name = "xrLabelBodyProducer";
            this.xrLabelBodyProducer.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelBodyProducer.SizeF = new System.Drawing.SizeF(183F, 17F);
            this.xrLabelBodyProducer.StylePriority.UseFont = false;
            this.xrLabelBodyProducer.StylePriority.UseTextAlignment = false;
            this.xrLabelBodyProducer.Text = "8. PRODUCENT NADWOZIA";
            this.xrLabelBodyProducer.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelChassisModelEdit
            // 
            this.xrLabelChassisModelEdit.AutoWidth = true;
            this.xrLabelChassisModelEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelChassisModelEdit.LocationFloat = new DevExpress.Utils.PointFloat(151.0417F, 237.5F);
            this.xrLabelChassisModelEdit.Name = "xrLabelChassisModelEdit";
            this.xrLabelChassisModelEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelChassisModelEdit.SizeF = new System.Drawing.SizeF(117F, 17F);
            this.xrLabelChassisModelEdit.StylePriority.UseFont = false;
            this.xrLabelChassisModelEdit.StylePriority.UseTextAlignment = false;
            this.xrLabelChassisModelEdit.Text = "aa";
            this.xrLabelChassisModelEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabelChassisModelEdit.WordWrap = false;
            // 
            // xrLabelChassisModel
            // 
            this.xrLabelChassisModel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelChassisModel.LocationFloat = new DevExpress.Utils.PointFloat(1.041667F, 237.5F);
            this.xrLabelChassisModel.Name = "xrLabelChassisModel";
            this.xrLabelChassisModel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelChassisModel.SizeF = new System.Drawing.SizeF(150F, 17F);
            this.xrLabelChassisModel.StylePriority.UseFont = false;
            this.xrLabelChassisModel.StylePriority.UseTextAlignment = false;
            this.xrLabelChassisModel.Text = "7. MODEL PODWOZIA";
            this.xrLabelChassisModel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelChassisTypeEdit
            // 
            this.xrLabelChassisTypeEdit.AutoWidth = true;
            this.xrLabelChassisTypeEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelChassisTypeEdit.LocationFloat = new DevExpress.Utils.PointFloat(126.0417F, 200F);
            this.xrLabelChassisTypeEdit.Name = "xrLabelChassisTypeEdit";
            this.xrLabelChassisTypeEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelChassisTypeEdit.SizeF = new System.Drawing.SizeF(117F, 17F);
            this.xrLabelChassisTypeEdit.StylePriority.UseFont = false;
            this.xrLabelChassisTypeEdit.StylePriority.UseTextAlignment = false;
            this.xrLabelChassisTypeEdit.Text = "aa";
            this.xrLabelChassisTypeEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabelChassisTypeEdit.WordWrap = false;
            // 
            // xrLabelChassisType
            // 
            this.xrLabelChassisType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelChassisType.LocationFloat = new DevExpress.Utils.PointFloat(1.041667F, 200F);
            this.xrLabelChassisType.Name = "xrLabelChassisType";
            this.xrLabelChassisType.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelChassisType.SizeF = new System.Drawing.SizeF(125F, 17F);
            this.xrLabelChassisType.StylePriority.UseFont = false;
            this.xrLabelChassisType.StylePriority.UseTextAlignment = false;
            this.xrLabelChassisType.Text = "6. TYP PODWOZIA";
            this.xrLabelChassisType.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelChassisBrandEdit
            // 
            this.xrLabelChassisBrandEdit.AutoWidth = true;
            this.xrLabelChassisBrandEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelChassisBrandEdit.LocationFloat = new DevExpress.Utils.PointFloat(263.5417F, 175F);
            this.xrLabelChassisBrandEdit.Name = "xrLabelChassisBrandEdit";
            this.xrLabelChassisBrandEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelChassisBrandEdit.SizeF = new System.Drawing.SizeF(117F, 17F);
            this.xrLabelChassisBrandEdit.StylePriority.UseFont = false;
            this.xrLabelChassisBrandEdit.StylePriority.UseTextAlignment = false;
            this.xrLabelChassisBrandEdit.Text = "aa";
            this.xrLabelChassisBrandEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabelChassisBrandEdit.WordWrap = false;
            // 
            // xrLabelChassisBrand
            // 
            this.xrLabelChassisBrand.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelChassisBrand.LocationFloat = new DevExpress.Utils.PointFloat(1.041667F, 175F);
            this.xrLabelChassisBrand.Name = "xrLabelChassisBrand";
            this.xrLabelChassisBrand.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelChassisBrand.SizeF = new System.Drawing.SizeF(257F, 17F);
            this.xrLabelChassisBrand.StylePriority.UseFont = false;
            this.xrLabelChassisBrand.StylePriority.UseTextAlignment = false;
            this.xrLabelChassisBrand.Text = "5. MARKA (Marka / producent podwozia)";
            this.xrLabelChassisBrand.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelOuNumberEdit
            // 
            this.xrLabelOuNumberEdit.AutoWidth = true;
            this.xrLabelOuNumberEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelOuNumberEdit.LocationFloat = new DevExpress.Utils.PointFloat(276.0417F, 125F);
            this.xrLabelOuNumberEdit.Name = "xrLabelOuNumberEdit";
            this.xrLabelOuNumberEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelOuNumberEdit.SizeF = new System.Drawing.SizeF(117F, 17F);
            this.xrLabelOuNumberEdit.StylePriority.UseFont = false;
            this.xrLabelOuNumberEdit.StylePriority.UseTextAlignment = false;
            this.xrLabelOuNumberEdit.Text = "aa";
            this.xrLabelOuNumberEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabelOuNumberEdit.WordWrap = false;
            // 
            // xrLabel4
            // 
            this.xrLabel4.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(1.041667F, 142F);
            this.xrLabel4.Multiline = true;
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel4.SizeF = new System.Drawing.SizeF(367F, 25F);
            this.xrLabel4.StylePriority.UseFont = false;
            this.xrLabel4.StylePriority.UseTextAlignment = false;
            this.xrLabel4.Text = "(Na podstawie par.2 Decyzji 41/96 KG PSP z dnia 19 listopada 1996r. w sprawie wpr." +
                " komputer.\r\nprogramu obsługi danych teleadresowych jedn. organizacyjnej PSP)";
            this.xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelOuNumber
            // 
            this.xrLabelOuNumber.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelOuNumber.LocationFloat = new DevExpress.Utils.PointFloat(1.041667F, 125F);
            this.xrLabelOuNumber.Name = "xrLabelOuNumber";
            this.xrLabelOuNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelOuNumber.SizeF = new System.Drawing.SizeF(275F, 17F);
            this.xrLabelOuNumber.StylePriority.UseFont = false;
            this.xrLabelOuNumber.StylePriority.UseTextAlignment = false;
            this.xrLabelOuNumber.Text = "4. NUMER JEDNOSTKI ORGANIZACYJNEJ";
            this.xrLabelOuNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelOperationCodeEdit
            // 
            this.xrLabelOperationCodeEdit.AutoWidth = true;
            this.xrLabelOperationCodeEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelOperationCodeEdit.LocationFloat = new DevExpress.Utils.PointFloat(126.0417F, 62.5F);
            this.xrLabelOperationCodeEdit.Name = "xrLabelOperationCodeEdit";
            this.xrLabelOperationCodeEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelOperationCodeEdit.SizeF = new System.Drawing.SizeF(117F, 17F);
            this.xrLabelOperationCodeEdit.StylePriority.UseFont = false;
            this.xrLabelOperationCodeEdit.StylePriority.UseTextAlignment = false;
            this.xrLabelOperationCodeEdit.Text = "aa";
            this.xrLabelOperationCodeEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabelOperationCodeEdit.WordWrap = false;
            // 
            // xrLabel3
            // 
            this.xrLabel3.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(1.041667F, 87.5F);
            this.xrLabel3.Multiline = true;
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel3.SizeF = new System.Drawing.SizeF(225F, 25F);
            this.xrLabel3.StylePriority.UseFont = false;
            this.xrLabel3.StylePriority.UseTextAlignment = false;
            this.xrLabel3.Text = "(Pole pierwsze: W - wprow. do ewid.; U - usuń poj. z ewid.\r\npole drugie - forma z" +
                "bycie, patrz w instrukcji sporządzania)";
            this.xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelOperationCode
            // 
            this.xrLabelOperationCode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelOperationCode.LocationFloat = new DevExpress.Utils.PointFloat(1.041667F, 62.5F);
            this.xrLabelOperationCode.Name = "xrLabelOperationCode";
            this.xrLabelOperationCode.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelOperationCode.SizeF = new System.Drawing.SizeF(125F, 17F);
            this.xrLabelOperationCode.StylePriority.UseFont = false;
            this.xrLabelOperationCode.StylePriority.UseTextAlignment = false;
            this.xrLabelOperationCode.Text = "3. KOD OPERACJI";
            this.xrLabelOperationCode.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelRegNoEdit
            // 
            this.xrLabelRegNoEdit.AutoWidth = true;
            this.xrLabelRegNoEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelRegNoEdit.LocationFloat = new DevExpress.Utils.PointFloat(193.0417F, 37.5F);
            this.xrLabelRegNoEdit.Name = "xrLabelRegNoEdit";
            this.xrLabelRegNoEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelRegNoEdit.SizeF = new System.Drawing.SizeF(117F, 17F);
            this.xrLabelRegNoEdit.StylePriority.UseFont = false;
            this.xrLabelRegNoEdit.StylePriority.UseTextAlignment = false;
            this.xrLabelRegNoEdit.Text = "aa";
            this.xrLabelRegNoEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabelRegNoEdit.WordWrap = false;
            // 
            // xrLabelRegNo
            // 
            this.xrLabelRegNo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelRegNo.LocationFloat = new DevExpress.Utils.PointFloat(1.041667F, 37.5F);
            this.xrLabelRegNo.Name = "xrLabelRegNo";
            this.xrLabelRegNo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelRegNo.SizeF = new System.Drawing.SizeF(192F, 17F);
            this.xrLabelRegNo.StylePriority.UseFont = false;
            this.xrLabelRegNo.StylePriority.UseTextAlignment = false;
            this.xrLabelRegNo.Text = "2. NUMER REJESTRACYJNY";
            this.xrLabelRegNo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel2
            // 
            this.xrLabel2.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 17.00001F);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(133F, 17F);
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.StylePriority.UseTextAlignment = false;
            this.xrLabel2.Text = "(Nadaje Biuro TiZ KG PSP)";
            this.xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelInternalNoEdit
            // 
            this.xrLabelInternalNoEdit.AutoWidth = true;
            this.xrLabelInternalNoEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelInternalNoEdit.LocationFloat = new DevExpress.Utils.PointFloat(176.0417F, 0F);
            this.xrLabelInternalNoEdit.Name = "xrLabelInternalNoEdit";
            this.xrLabelInternalNoEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelInternalNoEdit.SizeF = new System.Drawing.SizeF(117F, 17F);
            this.xrLabelInternalNoEdit.StylePriority.UseFont = false;
            this.xrLabelInternalNoEdit.StylePriority.UseTextAlignment = false;
            this.xrLabelInternalNoEdit.Text = "aa";
            this.xrLabelInternalNoEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabelInternalNoEdit.WordWrap = false;
            // 
            // xrLabelInternalNo
            // 
            this.xrLabelInternalNo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelInternalNo.LocationFloat = new DevExpress.Utils.PointFloat(1.041667F, 0F);
            this.xrLabelInternalNo.Name = "xrLabelInternalNo";
            this.xrLabelInternalNo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelInternalNo.SizeF = new System.Drawing.SizeF(175F, 17F);
            this.xrLabelInternalNo.StylePriority.UseFont = false;
            this.xrLabelInternalNo.StylePriority.UseTextAlignment = false;
            this.xrLabelInternalNo.Text = "1. NUMER WEWNĘTRZNY";
            this.xrLabelInternalNo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // ReportExpon
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail});
            this.Version = "10.1";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
    }
}
