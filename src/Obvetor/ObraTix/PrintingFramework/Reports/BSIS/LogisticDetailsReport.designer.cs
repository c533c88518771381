namespace Obvetor.ObraTix.PrintingFramework.Reports.BSIS
{
    partial class LogisticDetailsReport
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
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.xrLabelNameEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelWithdrawCountEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelWithdrawCount = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTotalCountEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTotalCount = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelKsisEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelKsis = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelSerNo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelSerNoEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelEwidNo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelEwidNoEdit = new DevExpress.XtraReports.UI.XRLabel();
            var xrLabelQuantity = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelSerNo,
            this.xrLabelKsis,
            this.xrLabelKsisEdit,
            this.xrLabelEwidNoEdit,
            this.xrLabelEwidNo,
            this.xrLabelSerNoEdit,
            this.xrLabelWithdrawCountEdit,
            xrLabelQuantity,
            this.xrLabelNameEdit,
            this.xrLabelTotalCount,
            this.xrLabelTotalCountEdit,
            this.xrLabelWithdrawCount});
            this.Detail.HeightF = 150F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Detail.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Detail_BeforePrint);
            // 
            // TopMargin
            // 
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabelNameEdit
            // 
            this.xrLabelNameEdit.AutoWidth = true;
            this.xrLabelNameEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelNameEdit.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabelNameEdit.Name = "xrLabelNameEdit";
            this.xrLabelNameEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelNameEdit.SizeF = new System.Drawing.SizeF(642F, 25F);
            this.xrLabelNameEdit.StylePriority.UseFont = false;
            this.xrLabelNameEdit.StylePriority.UseTextAlignment = false;
            this.xrLabelNameEdit.Text = "aa";
            this.xrLabelNameEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabelNameEdit.WordWrap = false;
            // 
            // xrLabelQuantity
            // 
            xrLabelQuantity.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            xrLabelQuantity.LocationFloat = new DevExpress.Utils.PointFloat(0F, 50F);
            xrLabelQuantity.Name = "xrLabelQuantity";
            xrLabelQuantity.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelQuantity.SizeF = new System.Drawing.SizeF(42F, 25F);
            xrLabelQuantity.StylePriority.UseFont = false;
            xrLabelQuantity.StylePriority.UseTextAlignment = false;
            xrLabelQuantity.Text = "Ilość:";
            xrLabelQuantity.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelWithdrawCountEdit
            // 
            this.xrLabelWithdrawCountEdit.AutoWidth = true;
            this.xrLabelWithdrawCountEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelWithdrawCountEdit.LocationFloat = new DevExpress.Utils.PointFloat(42.00001F, 50F);
            this.xrLabelWithdrawCountEdit.Name = "xrLabelWithdrawCountEdit";
            this.xrLabelWithdrawCountEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelWithdrawCountEdit.SizeF = new System.Drawing.SizeF(92F, 25F);
            this.xrLabelWithdrawCountEdit.StylePriority.UseFont = false;
            this.xrLabelWithdrawCountEdit.StylePriority.UseTextAlignment = false;
            this.xrLabelWithdrawCountEdit.Text = "aa";
            this.xrLabelWithdrawCountEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabelWithdrawCountEdit.WordWrap = false;
            // 
            // xrLabelWithdrawCount
            // 
            this.xrLabelWithdrawCount.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelWithdrawCount.LocationFloat = new DevExpress.Utils.PointFloat(137.5F, 50F);
            this.xrLabelWithdrawCount.Name = "xrLabelWithdrawCount";
            this.xrLabelWithdrawCount.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelWithdrawCount.SizeF = new System.Drawing.SizeF(149F, 25F);
            this.xrLabelWithdrawCount.StylePriority.UseFont = false;
            this.xrLabelWithdrawCount.StylePriority.UseTextAlignment = false;
            this.xrLabelWithdrawCount.Text = "sztuk z całkowitej ilości";
            this.xrLabelWithdrawCount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelTotalCountEdit
            // 
            this.xrLabelTotalCountEdit.AutoWidth = true;
            this.xrLabelTotalCountEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelTotalCountEdit.LocationFloat = new DevExpress.Utils.PointFloat(287.5F, 50F);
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
            this.xrLabelTotalCount.LocationFloat = new DevExpress.Utils.PointFloat(379.5F, 50F);
            this.xrLabelTotalCount.Name = "xrLabelTotalCount";
            this.xrLabelTotalCount.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelTotalCount.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrLabelTotalCount.StylePriority.UseFont = false;
            this.xrLabelTotalCount.StylePriority.UseTextAlignment = false;
            this.xrLabelTotalCount.Text = "sztuk";
            this.xrLabelTotalCount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelKsisEdit
            // 
            this.xrLabelKsisEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelKsisEdit.LocationFloat = new DevExpress.Utils.PointFloat(137.5F, 75F);
            this.xrLabelKsisEdit.Name = "xrLabelKsisEdit";
            this.xrLabelKsisEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelKsisEdit.SizeF = new System.Drawing.SizeF(508F, 25F);
            this.xrLabelKsisEdit.StylePriority.UseFont = false;
            this.xrLabelKsisEdit.StylePriority.UseTextAlignment = false;
            this.xrLabelKsisEdit.Text = "aa";
            this.xrLabelKsisEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelKsis
            // 
            this.xrLabelKsis.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelKsis.LocationFloat = new DevExpress.Utils.PointFloat(0F, 75F);
            this.xrLabelKsis.Name = "xrLabelKsis";
            this.xrLabelKsis.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelKsis.SizeF = new System.Drawing.SizeF(133F, 25F);
            this.xrLabelKsis.StylePriority.UseFont = false;
            this.xrLabelKsis.StylePriority.UseTextAlignment = false;
            this.xrLabelKsis.Text = "Katalog Sił i Środków:";
            this.xrLabelKsis.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelSerNo
            // 
            this.xrLabelSerNo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelSerNo.LocationFloat = new DevExpress.Utils.PointFloat(0F, 100F);
            this.xrLabelSerNo.Name = "xrLabelSerNo";
            this.xrLabelSerNo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelSerNo.SizeF = new System.Drawing.SizeF(100F, 25F);
            this.xrLabelSerNo.StylePriority.UseFont = false;
            this.xrLabelSerNo.StylePriority.UseTextAlignment = false;
            this.xrLabelSerNo.Text = "Numer seryjny:";
            this.xrLabelSerNo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelSerNoEdit
            // 
            this.xrLabelSerNoEdit.AutoWidth = true;
            this.xrLabelSerNoEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelSerNoEdit.LocationFloat = new DevExpress.Utils.PointFloat(100F, 100F);
            this.xrLabelSerNoEdit.Name = "xrLabelSerNoEdit";
            this.xrLabelSerNoEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelSerNoEdit.SizeF = new System.Drawing.SizeF(117F, 25F);
            this.xrLabelSerNoEdit.StylePriority.UseFont = false;
            this.xrLabelSerNoEdit.StylePriority.UseTextAlignment = false;
            this.xrLabelSerNoEdit.Text = "aa";
            this.xrLabelSerNoEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabelSerNoEdit.WordWrap = false;
            // 
            // xrLabelEwidNo
            // 
            this.xrLabelEwidNo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelEwidNo.LocationFloat = new DevExpress.Utils.PointFloat(0F, 125F);
            this.xrLabelEwidNo.Name = "xrLabelEwidNo";
            this.xrLabelEwidNo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelEwidNo.SizeF = new System.Drawing.SizeF(133F, 25F);
            this.xrLabelEwidNo.StylePriority.UseFont = false;
            this.xrLabelEwidNo.StylePriority.UseTextAlignment = false;
            this.xrLabelEwidNo.Text = "Numer ewidencyjny:";
            this.xrLabelEwidNo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelEwidNoEdit
            // 
            this.xrLabelEwidNoEdit.AutoWidth = true;
            this.xrLabelEwidNoEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelEwidNoEdit.LocationFloat = new DevExpress.Utils.PointFloat(137.5F, 125F);
            this.xrLabelEwidNoEdit.Name = "xrLabelEwidNoEdit";
            this.xrLabelEwidNoEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelEwidNoEdit.SizeF = new System.Drawing.SizeF(117F, 25F);
            this.xrLabelEwidNoEdit.StylePriority.UseFont = false;
            this.xrLabelEwidNoEdit.StylePriority.UseTextAlignment = false;
            this.xrLabelEwidNoEdit.Text = "aa";
            this.xrLabelEwidNoEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabelEwidNoEdit.WordWrap = false;
            // 
            // LogisticDetailsReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.Version = "10.1";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion

        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRLabel xrLabelSerNo;
        private DevExpress.XtraReports.UI.XRLabel xrLabelKsis;
        private DevExpress.XtraReports.UI.XRLabel xrLabelKsisEdit;
        private DevExpress.XtraReports.UI.XRLabel xrLabelEwidNoEdit;
        private DevExpress.XtraReports.UI.XRLabel xrLabelEwidNo;
        private DevExpress.XtraReports.UI.XRLabel xrLabelSerNoEdit;
        private DevExpress.XtraReports.UI.XRLabel xrLabelWithdrawCountEdit;
        private DevExpress.XtraReports.UI.XRLabel xrLabelNameEdit;
        private DevExpress.XtraReports.UI.XRLabel xrLabelTotalCount;
        private DevExpress.XtraReports.UI.XRLabel xrLabelTotalCountEdit;
        private DevExpress.XtraReports.UI.XRLabel xrLabelWithdrawCount;
    }
}
