using System;

namespace Obvetor.ObraTix.PrintingFramework.Reports.IncidentRegistry
{
    partial class DispatchRequestCardReport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.xrLabelPrintingDateTime = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelDateTime = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelAddressEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelPrintingDateTimeEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelDateTimeEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelLocalization = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelLocalizationEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelIncidentType = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelIncidentTypeEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelDirection = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelDirectionEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelNoticeAddress = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelNoticeAddressEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelDispatches = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelDispatchesEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelDispatcher = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelDispatcherEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelIncidentDescription = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelIncidentDescriptionEdit = new DevExpress.XtraReports.UI.XRLabel();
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
            this.xrLabelNoticeAddressEdit,
            this.xrLabelDispatches,
            this.xrLabelNoticeAddress,
            this.xrLabelDirection,
            this.xrLabelDirectionEdit,
            this.xrLabelIncidentDescription,
            this.xrLabelIncidentDescriptionEdit,
            this.xrLabelDispatcherEdit,
            this.xrLabelDispatchesEdit,
            this.xrLabelDispatcher,
            this.xrLabelIncidentTypeEdit,
            this.xrLabelAddressEdit,
            this.xrLabelPrintingDateTimeEdit,
            this.xrLabel1,
            this.xrLabelPrintingDateTime,
            this.xrLabelDateTime,
            this.xrLabel2,
            this.xrLabelIncidentType,
            this.xrLabelLocalizationEdit,
            this.xrLabelDateTimeEdit,
            this.xrLabelLocalization});
            this.Detail.HeightF = 362F;
            this.Detail.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Detail_BeforePrint);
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
            // xrLabelPrintingDateTime
            // 
            this.xrLabelPrintingDateTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelPrintingDateTime.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabelPrintingDateTime.Name = "xrLabelPrintingDateTime";
            this.xrLabelPrintingDateTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelPrintingDateTime.SizeF = new System.Drawing.SizeF(155.2083F, 23F);
            this.xrLabelPrintingDateTime.StylePriority.UseFont = false;
            this.xrLabelPrintingDateTime.Text = "Data i godzina wydruku:";
            // 
            // xrLabelDateTime
            // 
            this.xrLabelDateTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelDateTime.LocationFloat = new DevExpress.Utils.PointFloat(0F, 25F);
            this.xrLabelDateTime.Name = "xrLabelDateTime";
            this.xrLabelDateTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelDateTime.SizeF = new System.Drawing.SizeF(165.625F, 23F);
            this.xrLabelDateTime.StylePriority.UseFont = false;
            this.xrLabelDateTime.Text = "Data i godzina zgłoszenia:";
            // 
            // xrLabel1
            // 
            this.xrLabel1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 50F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(236.4583F, 23F);
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.Text = "Dokładny adres miejsca zdarzenia:";
            // 
            // xrLabelAddressEdit
            // 
            this.xrLabelAddressEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelAddressEdit.LocationFloat = new DevExpress.Utils.PointFloat(112.5F, 75F);
            this.xrLabelAddressEdit.Multiline = true;
            this.xrLabelAddressEdit.Name = "xrLabelAddressEdit";
            this.xrLabelAddressEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelAddressEdit.SizeF = new System.Drawing.SizeF(514.4999F, 23.00002F);
            this.xrLabelAddressEdit.StylePriority.UseFont = false;
            this.xrLabelAddressEdit.Text = "Adres";
            // 
            // xrLabelPrintingDateTimeEdit
            // 
            this.xrLabelPrintingDateTimeEdit.AutoWidth = true;
            this.xrLabelPrintingDateTimeEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelPrintingDateTimeEdit.LocationFloat = new DevExpress.Utils.PointFloat(175F, 0F);
            this.xrLabelPrintingDateTimeEdit.Name = "xrLabelPrintingDateTimeEdit";
            this.xrLabelPrintingDateTimeEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelPrintingDateTimeEdit.SizeF = new System.Drawing.SizeF(229.1666F, 23F);
            this.xrLabelPrintingDateTimeEdit.StylePriority.UseFont = false;
            this.xrLabelPrintingDateTimeEdit.Text = "Data i godzina wydruku";
            this.xrLabelPrintingDateTimeEdit.WordWrap = false;
            // 
            // xrLabelDateTimeEdit
            // 
            this.xrLabelDateTimeEdit.AutoWidth = true;
            this.xrLabelDateTimeEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelDateTimeEdit.LocationFloat = new DevExpress.Utils.PointFloat(175F, 25F);
            this.xrLabelDateTimeEdit.Name = "xrLabelDateTimeEdit";
            this.xrLabelDateTimeEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelDateTimeEdit.SizeF = new System.Drawing.SizeF(218.75F, 23F);
            this.xrLabelDateTimeEdit.StylePriority.UseFont = false;
            this.xrLabelDateTimeEdit.Text = "Data i godzina zgłoszenia";
            this.xrLabelDateTimeEdit.WordWrap = false;
            // 
            // xrLabelLocalization
            // 
            this.xrLabelLocalization.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelLocalization.LocationFloat = new DevExpress.Utils.PointFloat(0F, 100F);
            this.xrLabelLocalization.Name = "xrLabelLocalization";
            this.xrLabelLocalization.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelLocalization.SizeF = new System.Drawing.SizeF(109.375F, 23F);
            this.xrLabelLocalization.StylePriority.UseFont = false;
            this.xrLabelLocalization.Text = "Opis lokalizacji:";
            // 
            // xrLabelLocalizationEdit
            // 
            this.xrLabelLocalizationEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelLocalizationEdit.LocationFloat = new DevExpress.Utils.PointFloat(112.5F, 100F);
            this.xrLabelLocalizationEdit.Multiline = true;
            this.xrLabelLocalizationEdit.Name = "xrLabelLocalizationEdit";
            this.xrLabelLocalizationEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelLocalizationEdit.SizeF = new System.Drawing.SizeF(514.4999F, 22.99998F);
            this.xrLabelLocalizationEdit.StylePriority.UseBackColor = false;
            this.xrLabelLocalizationEdit.StylePriority.UseFont = false;
            this.xrLabelLocalizationEdit.Text = "Opis lokalizacji";
            // 
            // xrLabel2
            // 
            this.xrLabel2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 137.5F);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(109.375F, 23.00002F);
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.Text = "Zdarzenie:";
            // 
            // xrLabelIncidentType
            // 
            this.xrLabelIncidentType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelIncidentType.LocationFloat = new DevExpress.Utils.PointFloat(112.5F, 137.5F);
            this.xrLabelIncidentType.Name = "xrLabelIncidentType";
            this.xrLabelIncidentType.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelIncidentType.SizeF = new System.Drawing.SizeF(109.4167F, 23.00002F);
            this.xrLabelIncidentType.StylePriority.UseFont = false;
            this.xrLabelIncidentType.Text = "Rodzaj zdarzenia:";
            // 
            // xrLabelIncidentTypeEdit
            // 
            this.xrLabelIncidentTypeEdit.AutoWidth = true;
            this.xrLabelIncidentTypeEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelIncidentTypeEdit.LocationFloat = new DevExpress.Utils.PointFloat(225F, 137.5F);
            this.xrLabelIncidentTypeEdit.Name = "xrLabelIncidentTypeEdit";
            this.xrLabelIncidentTypeEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelIncidentTypeEdit.SizeF = new System.Drawing.SizeF(214.625F, 23.00002F);
            this.xrLabelIncidentTypeEdit.StylePriority.UseFont = false;
            this.xrLabelIncidentTypeEdit.Text = "Rodzaj zdarzenia";
            this.xrLabelIncidentTypeEdit.WordWrap = false;
            // 
            // xrLabelDirection
            // 
            this.xrLabelDirection.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelDirection.LocationFloat = new DevExpress.Utils.PointFloat(0F, 212.5F);
            this.xrLabelDirection.Name = "xrLabelDirection";
            this.xrLabelDirection.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelDirection.SizeF = new System.Drawing.SizeF(109.375F, 23.00003F);
            this.xrLabelDirection.StylePriority.UseFont = false;
            this.xrLabelDirection.Text = "Dojazd:";
            // 
            // xrLabelDirectionEdit
            // 
            this.xrLabelDirectionEdit.AutoWidth = true;
            this.xrLabelDirectionEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelDirectionEdit.LocationFloat = new DevExpress.Utils.PointFloat(112.5F, 212.5F);
            this.xrLabelDirectionEdit.Name = "xrLabelDirectionEdit";
            this.xrLabelDirectionEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelDirectionEdit.SizeF = new System.Drawing.SizeF(218.75F, 23F);
            this.xrLabelDirectionEdit.StylePriority.UseFont = false;
            this.xrLabelDirectionEdit.Text = "Dojazd";
            this.xrLabelDirectionEdit.WordWrap = false;
            // 
            // xrLabelNoticeAddress
            // 
            this.xrLabelNoticeAddress.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelNoticeAddress.LocationFloat = new DevExpress.Utils.PointFloat(0F, 237.5F);
            this.xrLabelNoticeAddress.Name = "xrLabelNoticeAddress";
            this.xrLabelNoticeAddress.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelNoticeAddress.SizeF = new System.Drawing.SizeF(216.6667F, 23F);
            this.xrLabelNoticeAddress.StylePriority.UseFont = false;
            this.xrLabelNoticeAddress.Text = "Dokładny adres zgłaszającego:";
            // 
            // xrLabelNoticeAddressEdit
            // 
            this.xrLabelNoticeAddressEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelNoticeAddressEdit.LocationFloat = new DevExpress.Utils.PointFloat(112.5F, 262.5F);
            this.xrLabelNoticeAddressEdit.Multiline = true;
            this.xrLabelNoticeAddressEdit.Name = "xrLabelNoticeAddressEdit";
            this.xrLabelNoticeAddressEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelNoticeAddressEdit.SizeF = new System.Drawing.SizeF(514.4999F, 22.99994F);
            this.xrLabelNoticeAddressEdit.StylePriority.UseFont = false;
            this.xrLabelNoticeAddressEdit.Text = "Adres";
            // 
            // xrLabelDispatches
            // 
            this.xrLabelDispatches.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelDispatches.LocationFloat = new DevExpress.Utils.PointFloat(0F, 300F);
            this.xrLabelDispatches.Name = "xrLabelDispatches";
            this.xrLabelDispatches.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelDispatches.SizeF = new System.Drawing.SizeF(109.375F, 22.99997F);
            this.xrLabelDispatches.StylePriority.UseFont = false;
            this.xrLabelDispatches.Text = "Zadysponowano:";
            // 
            // xrLabelDispatchesEdit
            // 
            this.xrLabelDispatchesEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelDispatchesEdit.LocationFloat = new DevExpress.Utils.PointFloat(112.5F, 300F);
            this.xrLabelDispatchesEdit.Multiline = true;
            this.xrLabelDispatchesEdit.Name = "xrLabelDispatchesEdit";
            this.xrLabelDispatchesEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelDispatchesEdit.SizeF = new System.Drawing.SizeF(514.4999F, 22.99994F);
            this.xrLabelDispatchesEdit.StylePriority.UseFont = false;
            this.xrLabelDispatchesEdit.Text = "Zadysponowano";
            // 
            // xrLabelDispatcher
            // 
            this.xrLabelDispatcher.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelDispatcher.LocationFloat = new DevExpress.Utils.PointFloat(0F, 337.5F);
            this.xrLabelDispatcher.Name = "xrLabelDispatcher";
            this.xrLabelDispatcher.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelDispatcher.SizeF = new System.Drawing.SizeF(109.375F, 23F);
            this.xrLabelDispatcher.StylePriority.UseFont = false;
            this.xrLabelDispatcher.Text = "Dysponował:";
            // 
            // xrLabelDispatcherEdit
            // 
            this.xrLabelDispatcherEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelDispatcherEdit.LocationFloat = new DevExpress.Utils.PointFloat(112.5F, 337.5F);
            this.xrLabelDispatcherEdit.Multiline = true;
            this.xrLabelDispatcherEdit.Name = "xrLabelDispatcherEdit";
            this.xrLabelDispatcherEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelDispatcherEdit.SizeF = new System.Drawing.SizeF(514.4999F, 22.99994F);
            this.xrLabelDispatcherEdit.StylePriority.UseFont = false;
            this.xrLabelDispatcherEdit.Text = "Dysponował";
            this.xrLabelDispatcherEdit.WordWrap = false;
            // 
            // xrLabelIncidentDescription
            // 
            this.xrLabelIncidentDescription.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelIncidentDescription.LocationFloat = new DevExpress.Utils.PointFloat(0F, 175F);
            this.xrLabelIncidentDescription.Name = "xrLabelIncidentDescription";
            this.xrLabelIncidentDescription.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelIncidentDescription.SizeF = new System.Drawing.SizeF(109.375F, 23.00003F);
            this.xrLabelIncidentDescription.StylePriority.UseFont = false;
            this.xrLabelIncidentDescription.Text = "Opis zdarzenia:";
            // 
            // xrLabelIncidentDescriptionEdit
            // 
            this.xrLabelIncidentDescriptionEdit.AutoWidth = true;
            this.xrLabelIncidentDescriptionEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelIncidentDescriptionEdit.LocationFloat = new DevExpress.Utils.PointFloat(112.5F, 175F);
            this.xrLabelIncidentDescriptionEdit.Name = "xrLabelIncidentDescriptionEdit";
            this.xrLabelIncidentDescriptionEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelIncidentDescriptionEdit.SizeF = new System.Drawing.SizeF(218.75F, 23F);
            this.xrLabelIncidentDescriptionEdit.StylePriority.UseFont = false;
            this.xrLabelIncidentDescriptionEdit.Text = "Opis zdarzenia";
            this.xrLabelIncidentDescriptionEdit.WordWrap = false;
            // 
            // DispatchRequestCardReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.BottomMargin,
            this.ReportFooter});
            this.Version = "10.1";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion

        private DevExpress.XtraReports.UI.XRLabel xrLabelNoticeAddressEdit;
        private DevExpress.XtraReports.UI.XRLabel xrLabelDispatches;
        private DevExpress.XtraReports.UI.XRLabel xrLabelNoticeAddress;
        private DevExpress.XtraReports.UI.XRLabel xrLabelDirection;
        private DevExpress.XtraReports.UI.XRLabel xrLabelDirectionEdit;
        private DevExpress.XtraReports.UI.XRLabel xrLabelIncidentDescription;
        private DevExpress.XtraReports.UI.XRLabel xrLabelIncidentDescriptionEdit;
        private DevExpress.XtraReports.UI.XRLabel xrLabelDispatcherEdit;
        private DevExpress.XtraReports.UI.XRLabel xrLabelDispatchesEdit;
        private DevExpress.XtraReports.UI.XRLabel xrLabelDispatcher;
        private DevExpress.XtraReports.UI.XRLabel xrLabelIncidentTypeEdit;
        private DevExpress.XtraReports.UI.XRLabel xrLabelAddressEdit;
        private DevExpress.XtraReports.UI.XRLabel xrLabelPrintingDateTimeEdit;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRLabel xrLabelPrintingDateTime;
        private DevExpress.XtraReports.UI.XRLabel xrLabelDateTime;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.XRLabel xrLabelIncidentType;
        private DevExpress.XtraReports.UI.XRLabel xrLabelLocalizationEdit;
        private DevExpress.XtraReports.UI.XRLabel xrLabelDateTimeEdit;
        private DevExpress.XtraReports.UI.XRLabel xrLabelLocalization;
    }
}
