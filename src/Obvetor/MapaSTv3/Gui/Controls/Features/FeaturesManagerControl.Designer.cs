namespace Obvetor.MapaSTv3.Gui.Controls.Features
{
    partial class FeaturesManagerControl
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar barMode;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repoFilter;
        private DevExpress.XtraBars.BarCheckItem btnModeAll;
        private DevExpress.XtraBars.BarCheckItem btnModeFound;
        private FeaturesGridControl gridFeaturesGlobal;
        private FeaturesGridControl gridFeaturesFound;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            this.barManager = new DevExpress.XtraBars.BarManager();
            this.barMode = new DevExpress.XtraBars.Bar();
            this.btnModeAll = new DevExpress.XtraBars.BarCheckItem();
            this.btnModeFound = new DevExpress.XtraBars.BarCheckItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.repoFilter = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridFeaturesGlobal = new Obvetor.MapaSTv3.Gui.Controls.Features.FeaturesGridControl();
            this.gridFeaturesFound = new Obvetor.MapaSTv3.Gui.Controls.Features.FeaturesGridControl();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoFilter)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowMoveBarOnToolbar = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMode});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnModeAll,
            this.btnModeFound});
            this.barManager.MainMenu = this.barMode;
            this.barManager.MaxItemId = 13;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoFilter});
            // 
            // barMode
            // 
            this.barMode.BarName = "Mode";
            this.barMode.DockCol = 0;
            this.barMode.DockRow = 0;
            this.barMode.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMode.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnModeAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnModeFound)});
            this.barMode.OptionsBar.AllowQuickCustomization = false;
            this.barMode.OptionsBar.DisableClose = true;
            this.barMode.OptionsBar.DisableCustomization = true;
            this.barMode.OptionsBar.DrawDragBorder = false;
            this.barMode.OptionsBar.UseWholeRow = true;
            this.barMode.Text = "Mode";
            // 
            // btnModeAll
            // 
            this.btnModeAll.Caption = "Obiekty";
            this.btnModeAll.Checked = true;
            this.btnModeAll.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.FeatureGroup_16;
            this.btnModeAll.GroupIndex = 99;
            this.btnModeAll.Id = 8;
            this.btnModeAll.Name = "btnModeAll";
            toolTipTitleItem1.Appearance.Image = global::Obvetor.MapaSTv3.Gui.Properties.Resources.FeatureGroup_16;
            toolTipTitleItem1.Appearance.Options.UseImage = true;
            toolTipTitleItem1.Image = global::Obvetor.MapaSTv3.Gui.Properties.Resources.FeatureGroup_16;
            toolTipTitleItem1.Text = "Obiekty";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Wyświetla listę wszystkich obiektów widocznych warstw wektorowych z włączoną flagą" +
    " <b><i>pokaż w menedżerze obiektów</i></b>.";
            superToolTip1.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.btnModeAll.SuperTip = superToolTip1;
            this.btnModeAll.Tag = 0;
            this.btnModeAll.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnMode_CheckedChanged);
            // 
            // btnModeFound
            // 
            this.btnModeFound.Caption = "Obiekty zaznaczone";
            this.btnModeFound.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.FeatureGroupSelected_16;
            this.btnModeFound.GroupIndex = 99;
            this.btnModeFound.Id = 9;
            this.btnModeFound.Name = "btnModeFound";
            toolTipTitleItem2.Appearance.Image = global::Obvetor.MapaSTv3.Gui.Properties.Resources.FeatureGroupSelected_16;
            toolTipTitleItem2.Appearance.Options.UseImage = true;
            toolTipTitleItem2.Image = global::Obvetor.MapaSTv3.Gui.Properties.Resources.FeatureGroupSelected_16;
            toolTipTitleItem2.Text = "Obiekty zaznaczone";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Wyświetla listę obiektów zaznaczonych na mapie przy pomocy narzędzia selekcji.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.btnModeFound.SuperTip = superToolTip2;
            this.btnModeFound.Tag = 1;
            this.btnModeFound.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnMode_CheckedChanged);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(200, 24);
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
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 24);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 226);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(200, 24);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 226);
            // 
            // repoFilter
            // 
            this.repoFilter.AutoHeight = false;
            this.repoFilter.Name = "repoFilter";
            // 
            // gridFeaturesGlobal
            // 
            this.gridFeaturesGlobal.AutoPopulateColumns = false;
            this.gridFeaturesGlobal.ColumnHeadersVisible = false;
            this.gridFeaturesGlobal.DataSource = null;
            this.gridFeaturesGlobal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFeaturesGlobal.GroupByDisplayField = true;
            this.gridFeaturesGlobal.Location = new System.Drawing.Point(0, 24);
            this.gridFeaturesGlobal.Name = "gridFeaturesGlobal";
            this.gridFeaturesGlobal.ShowAutoFilterRow = true;
            this.gridFeaturesGlobal.ShowColumnCaptionInGroupRow = false;
            this.gridFeaturesGlobal.Size = new System.Drawing.Size(200, 226);
            this.gridFeaturesGlobal.TabIndex = 5;
            // 
            // gridFeaturesFound
            // 
            this.gridFeaturesFound.AutoPopulateColumns = false;
            this.gridFeaturesFound.ColumnHeadersVisible = false;
            this.gridFeaturesFound.DataSource = null;
            this.gridFeaturesFound.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFeaturesFound.GroupByDisplayField = true;
            this.gridFeaturesFound.Location = new System.Drawing.Point(0, 24);
            this.gridFeaturesFound.Name = "gridFeaturesFound";
            this.gridFeaturesFound.ShowAutoFilterRow = true;
            this.gridFeaturesFound.ShowColumnCaptionInGroupRow = false;
            this.gridFeaturesFound.Size = new System.Drawing.Size(200, 226);
            this.gridFeaturesFound.TabIndex = 6;
            // 
            // FeaturesManagerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridFeaturesGlobal);
            this.Controls.Add(this.gridFeaturesFound);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FeaturesManagerControl";
            this.Size = new System.Drawing.Size(200, 250);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoFilter)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
