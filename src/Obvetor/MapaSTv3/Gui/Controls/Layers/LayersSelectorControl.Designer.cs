namespace Obvetor.MapaSTv3.Gui.Controls.Layers
{
    partial class LayersSelectorControl
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            this.pnlCheckButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnCheckInvert = new DevExpress.XtraEditors.SimpleButton();
            this.btnUnCheckAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnCheckAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnCheckVisible = new DevExpress.XtraEditors.SimpleButton();
            this.treeLayers = new Obvetor.MapaSTv3.Gui.Controls.Layers.LayersTree();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCheckButtons)).BeginInit();
            this.pnlCheckButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeLayers)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlCheckButtons
            // 
            this.pnlCheckButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlCheckButtons.Controls.Add(this.btnCheckInvert);
            this.pnlCheckButtons.Controls.Add(this.btnUnCheckAll);
            this.pnlCheckButtons.Controls.Add(this.btnCheckAll);
            this.pnlCheckButtons.Controls.Add(this.btnCheckVisible);
            this.pnlCheckButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCheckButtons.Location = new System.Drawing.Point(0, 222);
            this.pnlCheckButtons.Name = "pnlCheckButtons";
            this.pnlCheckButtons.Size = new System.Drawing.Size(200, 28);
            this.pnlCheckButtons.TabIndex = 7;
            // 
            // btnCheckInvert
            // 
            this.btnCheckInvert.Image = global::Obvetor.MapaSTv3.Gui.Properties.Resources.TreeListCheckInvert_16;
            this.btnCheckInvert.Location = new System.Drawing.Point(85, 2);
            this.btnCheckInvert.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.btnCheckInvert.Name = "btnCheckInvert";
            this.btnCheckInvert.Size = new System.Drawing.Size(35, 23);
            toolTipTitleItem1.Text = "Odwróć zaznaczenie";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Umożliwia odwrócenie zaznaczenia wszystkich warstw";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.btnCheckInvert.SuperTip = superToolTip1;
            this.btnCheckInvert.TabIndex = 4;
            this.btnCheckInvert.Click += new System.EventHandler(this.BtnCheckInvert_Click);
            // 
            // btnUnCheckAll
            // 
            this.btnUnCheckAll.Image = global::Obvetor.MapaSTv3.Gui.Properties.Resources.TreeListCheckNone_16;
            this.btnUnCheckAll.Location = new System.Drawing.Point(126, 2);
            this.btnUnCheckAll.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.btnUnCheckAll.Name = "btnUnCheckAll";
            this.btnUnCheckAll.Size = new System.Drawing.Size(35, 23);
            toolTipTitleItem2.Text = "Odznacz wszystkie";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Umożliwia odznaczenie wszystkich warstw";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.btnUnCheckAll.SuperTip = superToolTip2;
            this.btnUnCheckAll.TabIndex = 5;
            this.btnUnCheckAll.Click += new System.EventHandler(this.BtnUnCheckAll_Click);
            // 
            // btnCheckAll
            // 
            this.btnCheckAll.Image = global::Obvetor.MapaSTv3.Gui.Properties.Resources.TreeListCheckAll_16;
            this.btnCheckAll.Location = new System.Drawing.Point(44, 2);
            this.btnCheckAll.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.btnCheckAll.Name = "btnCheckAll";
            this.btnCheckAll.Size = new System.Drawing.Size(35, 23);
            toolTipTitleItem3.Text = "Zaznacz wszystkie";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Umożliwia zaznaczenie wszystkich warstw";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.btnCheckAll.SuperTip = superToolTip3;
            this.btnCheckAll.TabIndex = 3;
            this.btnCheckAll.Click += new System.EventHandler(this.BtnCheckAll_Click);
            // 
            // btnCheckVisible
            // 
            this.btnCheckVisible.Image = global::Obvetor.MapaSTv3.Gui.Properties.Resources.TreeListCheckVisible_16;
            this.btnCheckVisible.Location = new System.Drawing.Point(3, 2);
            this.btnCheckVisible.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.btnCheckVisible.Name = "btnCheckVisible";
            this.btnCheckVisible.Size = new System.Drawing.Size(35, 23);
            toolTipTitleItem4.Text = "Zaznacz widoczne";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "Umożliwia zanaczenie tylko widocznych warstw";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.btnCheckVisible.SuperTip = superToolTip4;
            this.btnCheckVisible.TabIndex = 2;
            this.btnCheckVisible.Click += new System.EventHandler(this.BtnCheckVisible_Click);
            // 
            // treeLayers
            // 
            this.treeLayers.Appearance.FocusedRow.BackColor = System.Drawing.Color.CornflowerBlue;
            this.treeLayers.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
            this.treeLayers.Appearance.FocusedRow.Options.UseBackColor = true;
            this.treeLayers.Appearance.FocusedRow.Options.UseForeColor = true;
            this.treeLayers.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.LightSteelBlue;
            this.treeLayers.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.White;
            this.treeLayers.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.treeLayers.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.treeLayers.Appearance.SelectedRow.BackColor = System.Drawing.Color.LightSteelBlue;
            this.treeLayers.Appearance.SelectedRow.ForeColor = System.Drawing.Color.White;
            this.treeLayers.Appearance.SelectedRow.Options.UseBackColor = true;
            this.treeLayers.Appearance.SelectedRow.Options.UseForeColor = true;
            this.treeLayers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeLayers.Location = new System.Drawing.Point(0, 0);
            this.treeLayers.OverlaysManager = null;
            this.treeLayers.Name = "treeLayers";
            this.treeLayers.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeLayers.OptionsView.EnableAppearanceEvenRow = true;
            this.treeLayers.OptionsView.EnableAppearanceOddRow = true;
            this.treeLayers.OptionsView.ShowCheckBoxes = true;
            this.treeLayers.OptionsView.ShowColumns = false;
            this.treeLayers.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.treeLayers.OptionsView.ShowIndentAsRowStyle = true;
            this.treeLayers.OptionsView.ShowIndicator = false;
            this.treeLayers.OptionsView.ShowVertLines = false;
            this.treeLayers.PopupMenu = null;
            this.treeLayers.ShowEmptyOverlays = false;
            this.treeLayers.Size = new System.Drawing.Size(200, 222);
            this.treeLayers.TabIndex = 1;
            // 
            // LayersSelectorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeLayers);
            this.Controls.Add(this.pnlCheckButtons);
            this.Name = "LayersTreeControl";
            this.Size = new System.Drawing.Size(200, 250);
            ((System.ComponentModel.ISupportInitialize)(this.pnlCheckButtons)).EndInit();
            this.pnlCheckButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeLayers)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pnlCheckButtons;
        private DevExpress.XtraEditors.SimpleButton btnCheckInvert;
        private DevExpress.XtraEditors.SimpleButton btnUnCheckAll;
        private DevExpress.XtraEditors.SimpleButton btnCheckAll;
        private DevExpress.XtraEditors.SimpleButton btnCheckVisible;
        private LayersTree treeLayers;
    }
}
