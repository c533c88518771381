namespace Obvetor.ObraTix.PrintingFramework.Reports.BSIS
{
    partial class RestoreFromWithdrawReport
    {
        private System.ComponentModel.IContainer components = null;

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
            this.xrSubreportWithdraw = new DevExpress.XtraReports.UI.XRSubreport();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelCreatorEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelRestorationRequestor = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelRestorationRequestorEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelRestorer = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelRestorerEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelRestorationDate = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelRestorationDateEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPanel1 = new DevExpress.XtraReports.UI.XRPanel();
            this.xrLabelTotalCountEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTotalCount = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelRestoreCount = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelRestoreCountEdit = new DevExpress.XtraReports.UI.XRLabel();
            DevExpress.XtraReports.UI.XRLabel xrLabelQuantity = new DevExpress.XtraReports.UI.XRLabel();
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
            // 
            // xrLabelCreator
            // 
            this.xrLabelCreator.StylePriority.UseFont = false;
            this.xrLabelCreator.StylePriority.UseTextAlignment = false;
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
            this.xrPanel1,
            this.xrLabelRestorerEdit,
            this.xrLabelRestorer,
            this.xrLabelRestorationDate,
            this.xrLabelRestorationDateEdit,
            this.xrLabelRestorationRequestorEdit,
            this.xrLabel1,
            this.xrSubreportWithdraw,
            this.xrLabelCreatorEdit,
            this.xrLabelRestorationRequestor,
            this.xrLabelTitle});
            this.Detail.HeightF = 279F;
            this.Detail.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Detail_BeforePrint);
            // 
            // xrLabelQuantity
            // 
            xrLabelQuantity.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            xrLabelQuantity.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0.4166921F);
            xrLabelQuantity.Name = "xrLabelQuantity";
            xrLabelQuantity.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelQuantity.SizeF = new System.Drawing.SizeF(42F, 25F);
            xrLabelQuantity.StylePriority.UseFont = false;
            xrLabelQuantity.StylePriority.UseTextAlignment = false;
            xrLabelQuantity.Text = "Ilość:";
            xrLabelQuantity.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrSubreportWithdraw
            // 
            this.xrSubreportWithdraw.CanShrink = true;
            this.xrSubreportWithdraw.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrSubreportWithdraw.Name = "xrSubreportWithdraw";
            this.xrSubreportWithdraw.SizeF = new System.Drawing.SizeF(627F, 42.00001F);
            // 
            // xrLabel1
            // 
            this.xrLabel1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(385F, 42.00001F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(75F, 25F);
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "Sporządził:";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCreatorEdit
            // 
            this.xrLabelCreatorEdit.AutoWidth = true;
            this.xrLabelCreatorEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelCreatorEdit.LocationFloat = new DevExpress.Utils.PointFloat(460F, 42.00001F);
            this.xrLabelCreatorEdit.Name = "xrLabelCreatorEdit";
            this.xrLabelCreatorEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelCreatorEdit.SizeF = new System.Drawing.SizeF(167F, 25F);
            this.xrLabelCreatorEdit.StylePriority.UseFont = false;
            this.xrLabelCreatorEdit.StylePriority.UseTextAlignment = false;
            this.xrLabelCreatorEdit.Text = "aa";
            this.xrLabelCreatorEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabelCreatorEdit.WordWrap = false;
            // 
            // xrLabelTitle
            // 
            this.xrLabelTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelTitle.LocationFloat = new DevExpress.Utils.PointFloat(0F, 112.5F);
            this.xrLabelTitle.Name = "xrLabelTitle";
            this.xrLabelTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelTitle.SizeF = new System.Drawing.SizeF(627F, 42.00001F);
            this.xrLabelTitle.StylePriority.UseBackColor = false;
            this.xrLabelTitle.StylePriority.UseFont = false;
            this.xrLabelTitle.StylePriority.UseTextAlignment = false;
            this.xrLabelTitle.Text = "WŁĄCZONO DO PODZIAŁU BOJOWEGO";
            this.xrLabelTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabelRestorationRequestor
            // 
            this.xrLabelRestorationRequestor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelRestorationRequestor.LocationFloat = new DevExpress.Utils.PointFloat(0F, 162.5F);
            this.xrLabelRestorationRequestor.Name = "xrLabelRestorationRequestor";
            this.xrLabelRestorationRequestor.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelRestorationRequestor.SizeF = new System.Drawing.SizeF(158F, 25F);
            this.xrLabelRestorationRequestor.StylePriority.UseFont = false;
            this.xrLabelRestorationRequestor.StylePriority.UseTextAlignment = false;
            this.xrLabelRestorationRequestor.Text = "Przywrócony z polecenia:";
            this.xrLabelRestorationRequestor.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelRestorationRequestorEdit
            // 
            this.xrLabelRestorationRequestorEdit.AutoWidth = true;
            this.xrLabelRestorationRequestorEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelRestorationRequestorEdit.LocationFloat = new DevExpress.Utils.PointFloat(162.5F, 162.5F);
            this.xrLabelRestorationRequestorEdit.Name = "xrLabelRestorationRequestorEdit";
            this.xrLabelRestorationRequestorEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelRestorationRequestorEdit.SizeF = new System.Drawing.SizeF(117F, 25F);
            this.xrLabelRestorationRequestorEdit.StylePriority.UseFont = false;
            this.xrLabelRestorationRequestorEdit.StylePriority.UseTextAlignment = false;
            this.xrLabelRestorationRequestorEdit.Text = "aa";
            this.xrLabelRestorationRequestorEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabelRestorationRequestorEdit.WordWrap = false;
            // 
            // xrLabelRestorer
            // 
            this.xrLabelRestorer.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelRestorer.LocationFloat = new DevExpress.Utils.PointFloat(0F, 187.5F);
            this.xrLabelRestorer.Name = "xrLabelRestorer";
            this.xrLabelRestorer.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelRestorer.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrLabelRestorer.StylePriority.UseFont = false;
            this.xrLabelRestorer.StylePriority.UseTextAlignment = false;
            this.xrLabelRestorer.Text = "Nadał:";
            this.xrLabelRestorer.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelRestorerEdit
            // 
            this.xrLabelRestorerEdit.AutoWidth = true;
            this.xrLabelRestorerEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelRestorerEdit.LocationFloat = new DevExpress.Utils.PointFloat(50F, 187.5F);
            this.xrLabelRestorerEdit.Name = "xrLabelRestorerEdit";
            this.xrLabelRestorerEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelRestorerEdit.SizeF = new System.Drawing.SizeF(117F, 25F);
            this.xrLabelRestorerEdit.StylePriority.UseFont = false;
            this.xrLabelRestorerEdit.StylePriority.UseTextAlignment = false;
            this.xrLabelRestorerEdit.Text = "aa";
            this.xrLabelRestorerEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabelRestorerEdit.WordWrap = false;
            // 
            // xrLabelRestorationDate
            // 
            this.xrLabelRestorationDate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelRestorationDate.LocationFloat = new DevExpress.Utils.PointFloat(0F, 212.5F);
            this.xrLabelRestorationDate.Name = "xrLabelRestorationDate";
            this.xrLabelRestorationDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelRestorationDate.SizeF = new System.Drawing.SizeF(217F, 25F);
            this.xrLabelRestorationDate.StylePriority.UseFont = false;
            this.xrLabelRestorationDate.StylePriority.UseTextAlignment = false;
            this.xrLabelRestorationDate.Text = "Data i godzina nadania meldunku:";
            this.xrLabelRestorationDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelRestorationDateEdit
            // 
            this.xrLabelRestorationDateEdit.AutoWidth = true;
            this.xrLabelRestorationDateEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelRestorationDateEdit.LocationFloat = new DevExpress.Utils.PointFloat(217F, 212.5F);
            this.xrLabelRestorationDateEdit.Name = "xrLabelRestorationDateEdit";
            this.xrLabelRestorationDateEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelRestorationDateEdit.SizeF = new System.Drawing.SizeF(117F, 25F);
            this.xrLabelRestorationDateEdit.StylePriority.UseFont = false;
            this.xrLabelRestorationDateEdit.StylePriority.UseTextAlignment = false;
            this.xrLabelRestorationDateEdit.Text = "aa";
            this.xrLabelRestorationDateEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabelRestorationDateEdit.WordWrap = false;
            // 
            // xrPanel1
            // 
            this.xrPanel1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelTotalCountEdit,
            this.xrLabelTotalCount,
            this.xrLabelRestoreCount,
            xrLabelQuantity,
            this.xrLabelRestoreCountEdit});
            this.xrPanel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 251.5F);
            this.xrPanel1.Name = "xrPanel1";
            this.xrPanel1.SizeF = new System.Drawing.SizeF(417.71F, 26F);
            // 
            // xrLabelTotalCountEdit
            // 
            this.xrLabelTotalCountEdit.AutoWidth = true;
            this.xrLabelTotalCountEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelTotalCountEdit.LocationFloat = new DevExpress.Utils.PointFloat(200F, 0.4166921F);
            this.xrLabelTotalCountEdit.Name = "xrLabelTotalCountEdit";
            this.xrLabelTotalCountEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelTotalCountEdit.SizeF = new System.Drawing.SizeF(92F, 25F);
            this.xrLabelTotalCountEdit.StylePriority.UseFont = false;
            this.xrLabelTotalCountEdit.StylePriority.UseTextAlignment = false;
            this.xrLabelTotalCountEdit.Text = "aa";
            this.xrLabelTotalCountEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabelTotalCountEdit.WordWrap = false;
            // 
            // xrLabelTotalCount
            // 
            this.xrLabelTotalCount.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelTotalCount.LocationFloat = new DevExpress.Utils.PointFloat(300F, 0.416687F);
            this.xrLabelTotalCount.Name = "xrLabelTotalCount";
            this.xrLabelTotalCount.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelTotalCount.SizeF = new System.Drawing.SizeF(115.625F, 25F);
            this.xrLabelTotalCount.StylePriority.UseFont = false;
            this.xrLabelTotalCount.StylePriority.UseTextAlignment = false;
            this.xrLabelTotalCount.Text = "sztuk wycofanych";
            this.xrLabelTotalCount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelRestoreCount
            // 
            this.xrLabelRestoreCount.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelRestoreCount.LocationFloat = new DevExpress.Utils.PointFloat(137.5F, 0.4166921F);
            this.xrLabelRestoreCount.Name = "xrLabelRestoreCount";
            this.xrLabelRestoreCount.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelRestoreCount.SizeF = new System.Drawing.SizeF(58F, 25F);
            this.xrLabelRestoreCount.StylePriority.UseFont = false;
            this.xrLabelRestoreCount.StylePriority.UseTextAlignment = false;
            this.xrLabelRestoreCount.Text = "sztuk z";
            this.xrLabelRestoreCount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelRestoreCountEdit
            // 
            this.xrLabelRestoreCountEdit.AutoWidth = true;
            this.xrLabelRestoreCountEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelRestoreCountEdit.LocationFloat = new DevExpress.Utils.PointFloat(42.00001F, 0.4166921F);
            this.xrLabelRestoreCountEdit.Name = "xrLabelRestoreCountEdit";
            this.xrLabelRestoreCountEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelRestoreCountEdit.SizeF = new System.Drawing.SizeF(92F, 25F);
            this.xrLabelRestoreCountEdit.StylePriority.UseFont = false;
            this.xrLabelRestoreCountEdit.StylePriority.UseTextAlignment = false;
            this.xrLabelRestoreCountEdit.Text = "aa";
            this.xrLabelRestoreCountEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabelRestoreCountEdit.WordWrap = false;
            // 
            // RestoreFromWithdrawReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail});
            this.Version = "10.1";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        private DevExpress.XtraReports.UI.XRLabel xrLabelRestorerEdit;
        private DevExpress.XtraReports.UI.XRLabel xrLabelRestorer;
        private DevExpress.XtraReports.UI.XRLabel xrLabelRestorationDate;
        private DevExpress.XtraReports.UI.XRLabel xrLabelRestorationDateEdit;
        private DevExpress.XtraReports.UI.XRLabel xrLabelRestorationRequestorEdit;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRSubreport xrSubreportWithdraw;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCreatorEdit;
        private DevExpress.XtraReports.UI.XRLabel xrLabelRestorationRequestor;
        private DevExpress.XtraReports.UI.XRLabel xrLabelTitle;
        private DevExpress.XtraReports.UI.XRPanel xrPanel1;
        private DevExpress.XtraReports.UI.XRLabel xrLabelTotalCountEdit;
        private DevExpress.XtraReports.UI.XRLabel xrLabelTotalCount;
        private DevExpress.XtraReports.UI.XRLabel xrLabelRestoreCount;
        private DevExpress.XtraReports.UI.XRLabel xrLabelRestoreCountEdit;
    }
}
