using Obvetor.MapaSTv3.Gui.Properties;
namespace Obvetor.MapaSTv3.Gui.Controls.Info
{
    partial class InfoControl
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
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barMain = new DevExpress.XtraBars.Bar();
            this.chckInfoKindFeatures = new DevExpress.XtraBars.BarCheckItem();
            this.chckInfoKindWmsFeatures = new DevExpress.XtraBars.BarCheckItem();
            this.chckInfoKindEmptyFeatures = new DevExpress.XtraBars.BarCheckItem();
            this.btnInformationsZoomIn = new DevExpress.XtraBars.BarButtonItem();
            this.btnInformationsZoomOut = new DevExpress.XtraBars.BarButtonItem();
            this.standaloneBarDockControlTop = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.edtInformations = new InfoRichEdit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowMoveBarOnToolbar = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMain});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.DockControls.Add(this.standaloneBarDockControlTop);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.chckInfoKindFeatures,
            this.chckInfoKindWmsFeatures,
            this.chckInfoKindEmptyFeatures,
            this.btnInformationsZoomIn,
            this.btnInformationsZoomOut});
            this.barManager.MaxItemId = 5;
            // 
            // barMain
            // 
            this.barMain.BarName = "Main";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.barMain.FloatLocation = new System.Drawing.Point(69, 186);
            this.barMain.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.chckInfoKindFeatures),
            new DevExpress.XtraBars.LinkPersistInfo(this.chckInfoKindWmsFeatures),
            new DevExpress.XtraBars.LinkPersistInfo(this.chckInfoKindEmptyFeatures),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnInformationsZoomIn, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnInformationsZoomOut)});
            this.barMain.OptionsBar.DrawDragBorder = false;
            this.barMain.OptionsBar.UseWholeRow = true;
            this.barMain.StandaloneBarDockControl = this.standaloneBarDockControlTop;
            this.barMain.Text = "Main";
            // 
            // chckInfoKindFeatures
            // 
            this.chckInfoKindFeatures.Caption = "Informacje o obiektach";
            this.chckInfoKindFeatures.Glyph = Resources.Information_16;
            this.chckInfoKindFeatures.GroupIndex = 100;
            this.chckInfoKindFeatures.Id = 0;
            this.chckInfoKindFeatures.Name = "chckInfoKindFeatures";
            this.chckInfoKindFeatures.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ChckInfoKind_ItemClick);
            // 
            // chckInfoKindWmsFeatures
            // 
            this.chckInfoKindWmsFeatures.Caption = "Informacje o obiektach WMS";
            this.chckInfoKindWmsFeatures.Glyph = Resources.InformationWms_16;
            this.chckInfoKindWmsFeatures.GroupIndex = 100;
            this.chckInfoKindWmsFeatures.Id = 1;
            this.chckInfoKindWmsFeatures.Name = "chckInfoKindWmsFeatures";
            this.chckInfoKindWmsFeatures.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ChckInfoKind_ItemClick);
            // 
            // chckInfoKindEmptyFeatures
            // 
            this.chckInfoKindEmptyFeatures.Caption = "Informacje o obiektach pominiętych";
            this.chckInfoKindEmptyFeatures.Glyph = Resources.InformationMissing_16;
            this.chckInfoKindEmptyFeatures.GroupIndex = 100;
            this.chckInfoKindEmptyFeatures.Id = 2;
            this.chckInfoKindEmptyFeatures.Name = "chckInfoKindEmptyFeatures";
            this.chckInfoKindEmptyFeatures.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ChckInfoKind_ItemClick);
            // 
            // btnInformationsZoomIn
            // 
            this.btnInformationsZoomIn.Caption = "Powiększ";
            this.btnInformationsZoomIn.Glyph = Resources.ZoomIn_16;
            this.btnInformationsZoomIn.Id = 3;
            this.btnInformationsZoomIn.Name = "btnInformationsZoomIn";
            this.btnInformationsZoomIn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnInformationsZoom_ItemClick);
            // 
            // btnInformationsZoomOut
            // 
            this.btnInformationsZoomOut.Caption = "Pomniejsz";
            this.btnInformationsZoomOut.Glyph = Resources.ZoomOut_16;
            this.btnInformationsZoomOut.Id = 4;
            this.btnInformationsZoomOut.Name = "btnInformationsZoomOut";
            this.btnInformationsZoomOut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnInformationsZoom_ItemClick);
            // 
            // standaloneBarDockControlTop
            // 
            this.standaloneBarDockControlTop.CausesValidation = false;
            this.standaloneBarDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.standaloneBarDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.standaloneBarDockControlTop.Name = "standaloneBarDockControlTop";
            this.standaloneBarDockControlTop.Size = new System.Drawing.Size(200, 26);
            this.standaloneBarDockControlTop.Text = "standaloneBarDockControl1";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(200, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 250);
            this.barDockControlBottom.Size = new System.Drawing.Size(200, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 250);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(200, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 250);
            // 
            // edtInformations
            // 
            this.edtInformations.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.edtInformations.Appearance.Text.Options.UseTextOptions = true;
            this.edtInformations.Appearance.Text.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;
            this.edtInformations.Appearance.Text.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.edtInformations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtInformations.Location = new System.Drawing.Point(0, 26);
            this.edtInformations.Margin = new System.Windows.Forms.Padding(1);
            this.edtInformations.MenuManager = this.barManager;
            this.edtInformations.Name = "edtInformations";
            this.edtInformations.Options.Behavior.ShowPopupMenu = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.edtInformations.Options.DocumentSaveOptions.CurrentFormat = DevExpress.XtraRichEdit.DocumentFormat.Html;
            this.edtInformations.Options.DocumentSaveOptions.DefaultFormat = DevExpress.XtraRichEdit.DocumentFormat.Html;
            this.edtInformations.Options.Hyperlinks.ModifierKeys = System.Windows.Forms.Keys.None;
            this.edtInformations.Options.Hyperlinks.ShowToolTip = false;
            this.edtInformations.Options.MailMerge.KeepLastParagraph = false;
            this.edtInformations.ReadOnly = true;
            this.edtInformations.Size = new System.Drawing.Size(200, 224);
            this.edtInformations.TabIndex = 5;
            this.edtInformations.Views.SimpleView.Padding = new System.Windows.Forms.Padding(4, 4, 0, 0);
            // 
            // InfoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.edtInformations);
            this.Controls.Add(this.standaloneBarDockControlTop);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "InfoControl";
            this.Size = new System.Drawing.Size(200, 250);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControlTop;
        private DevExpress.XtraBars.Bar barMain;
        private DevExpress.XtraBars.BarCheckItem chckInfoKindFeatures;
        private DevExpress.XtraBars.BarCheckItem chckInfoKindWmsFeatures;
        private DevExpress.XtraBars.BarCheckItem chckInfoKindEmptyFeatures;
        private DevExpress.XtraBars.BarButtonItem btnInformationsZoomIn;
        private DevExpress.XtraBars.BarButtonItem btnInformationsZoomOut;
        private InfoRichEdit edtInformations;
    }
}
