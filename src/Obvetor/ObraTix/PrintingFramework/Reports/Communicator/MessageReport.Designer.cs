namespace Obvetor.ObraTix.PrintingFramework.Reports.Communicator
{
    partial class MessageReport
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageReport));
            this.xrLabelSender = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelContentHeader = new DevExpress.XtraReports.UI.XRLabel();
            this.xrRichTextContent = new DevExpress.XtraReports.UI.XRRichText();
            this.xrLabelTime = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelReceivers = new DevExpress.XtraReports.UI.XRLabel();
            this.treeListAddresses = new GUIFramework.Controls.ObvetorTreeList(this.components);
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.winControlContainer1 = new DevExpress.XtraReports.UI.WinControlContainer();
            ((System.ComponentModel.ISupportInitialize)(this.xrRichTextContent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListAddresses)).BeginInit();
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
            this.winControlContainer1,
            this.xrLabelReceivers,
            this.xrLabelTime,
            this.xrRichTextContent,
            this.xrLabelContentHeader,
            this.xrLabelSender});
            this.Detail.Font = new System.Drawing.Font("Arial", 9.75F);
            this.Detail.HeightF = 175F;
            this.Detail.StylePriority.UseFont = false;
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
            // TopMargin
            // 
            this.TopMargin.Font = new System.Drawing.Font("Arial", 9.75F);
            this.TopMargin.StylePriority.UseFont = false;
            // 
            // xrLabelSender
            // 
            this.xrLabelSender.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrLabelSender.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabelSender.Name = "xrLabelSender";
            this.xrLabelSender.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelSender.SizeF = new System.Drawing.SizeF(627F, 23F);
            this.xrLabelSender.StylePriority.UseFont = false;
            this.xrLabelSender.StylePriority.UseTextAlignment = false;
            this.xrLabelSender.Text = "Nadawca: 0000000 Jednostka PSP";
            this.xrLabelSender.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabelContentHeader
            // 
            this.xrLabelContentHeader.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabelContentHeader.LocationFloat = new DevExpress.Utils.PointFloat(3.178914E-05F, 64.125F);
            this.xrLabelContentHeader.Name = "xrLabelContentHeader";
            this.xrLabelContentHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelContentHeader.SizeF = new System.Drawing.SizeF(142F, 23F);
            this.xrLabelContentHeader.StylePriority.UseFont = false;
            this.xrLabelContentHeader.StylePriority.UseTextAlignment = false;
            this.xrLabelContentHeader.Text = "Treść wiadomości:";
            this.xrLabelContentHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrRichTextContent
            // 
            this.xrRichTextContent.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrRichTextContent.LocationFloat = new DevExpress.Utils.PointFloat(10.00001F, 87.125F);
            this.xrRichTextContent.Name = "xrRichTextContent";
            this.xrRichTextContent.SerializableRtfString = resources.GetString("xrRichTextContent.SerializableRtfString");
            this.xrRichTextContent.SizeF = new System.Drawing.SizeF(606.9999F, 23.00001F);
            // 
            // xrLabelTime
            // 
            this.xrLabelTime.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrLabelTime.LocationFloat = new DevExpress.Utils.PointFloat(0F, 23F);
            this.xrLabelTime.Multiline = true;
            this.xrLabelTime.Name = "xrLabelTime";
            this.xrLabelTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelTime.SizeF = new System.Drawing.SizeF(627F, 23F);
            this.xrLabelTime.StylePriority.UseFont = false;
            this.xrLabelTime.StylePriority.UseTextAlignment = false;
            this.xrLabelTime.Text = "Czas wysłania: 01-01-0001 00:00:00";
            this.xrLabelTime.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabelReceivers
            // 
            this.xrLabelReceivers.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabelReceivers.LocationFloat = new DevExpress.Utils.PointFloat(3.178914E-05F, 124.8333F);
            this.xrLabelReceivers.Name = "xrLabelReceivers";
            this.xrLabelReceivers.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelReceivers.SizeF = new System.Drawing.SizeF(100F, 23F);
            this.xrLabelReceivers.StylePriority.UseFont = false;
            this.xrLabelReceivers.Text = "Odbiorcy:";
            // 
            // treeListAddresses
            // 
            this.treeListAddresses.AppearancePrint.Row.ForeColor = System.Drawing.Color.Black;
            this.treeListAddresses.AppearancePrint.Row.Options.UseForeColor = true;
            this.treeListAddresses.BackgroundColorAfterCheckNode = System.Drawing.Color.PeachPuff;
            this.treeListAddresses.ChangeBackgroundAfterCheckNode = false;
            this.treeListAddresses.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2,
            this.treeListColumn3,
            this.treeListColumn4});
            this.treeListAddresses.Location = new System.Drawing.Point(0, 0);
            this.treeListAddresses.Name = "treeListAddresses";
            this.treeListAddresses.NodeChangeDelay = 1;
            this.treeListAddresses.OptionsBehavior.AllowIncrementalSearch = true;
            this.treeListAddresses.OptionsPrint.PrintReportFooter = false;
            this.treeListAddresses.OptionsPrint.PrintTreeButtons = false;
            this.treeListAddresses.Size = new System.Drawing.Size(602, 22);
            this.treeListAddresses.TabIndex = 0;
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "Czas statusu";
            this.treeListColumn1.FieldName = "Time";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.Caption = "Adresat";
            this.treeListColumn2.FieldName = "Name";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.Visible = true;
            this.treeListColumn2.VisibleIndex = 1;
            // 
            // treeListColumn3
            // 
            this.treeListColumn3.Caption = "Status";
            this.treeListColumn3.FieldName = "StatusName";
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.Visible = true;
            this.treeListColumn3.VisibleIndex = 2;
            // 
            // treeListColumn4
            // 
            this.treeListColumn4.Caption = "Użytkownik";
            this.treeListColumn4.FieldName = "Creator";
            this.treeListColumn4.Name = "treeListColumn4";
            this.treeListColumn4.Visible = true;
            this.treeListColumn4.VisibleIndex = 3;
            // 
            // winControlContainer1
            // 
            this.winControlContainer1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 152F);
            this.winControlContainer1.Name = "winControlContainer1";
            this.winControlContainer1.SizeF = new System.Drawing.SizeF(627F, 23F);
            this.winControlContainer1.WinControl = this.treeListAddresses;
            this.winControlContainer1.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.WinControlContainer_BeforePrint);
            // 
            // MessageReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader,
            this.ReportFooter});
            this.Version = "12.1";
            ((System.ComponentModel.ISupportInitialize)(this.xrRichTextContent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListAddresses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        private DevExpress.XtraReports.UI.XRLabel xrLabelSender;
        private DevExpress.XtraReports.UI.XRLabel xrLabelContentHeader;
        private DevExpress.XtraReports.UI.XRRichText xrRichTextContent;
        private DevExpress.XtraReports.UI.XRLabel xrLabelTime;
        private DevExpress.XtraReports.UI.XRLabel xrLabelReceivers;
        private DevExpress.XtraReports.UI.WinControlContainer winControlContainer1;
        private GUIFramework.Controls.ObvetorTreeList treeListAddresses;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
    }
}
