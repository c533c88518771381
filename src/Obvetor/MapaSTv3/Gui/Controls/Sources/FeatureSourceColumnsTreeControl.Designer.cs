namespace Obvetor.MapaSTv3.Gui.Controls.Sources
{
    partial class FeatureSourceColumnsTreeControl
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
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            this.pnlCheckButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnCheckInvert = new DevExpress.XtraEditors.SimpleButton();
            this.btnUnCheckAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnCheckAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnCheckMain = new DevExpress.XtraEditors.SimpleButton();
            this.treeLayersColumns = new Obvetor.MapaSTv3.Gui.Controls.Sources.FeatureSourceColumnsTree();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCheckButtons)).BeginInit();
            this.pnlCheckButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeLayersColumns)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlCheckButtons
            // 
            this.pnlCheckButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlCheckButtons.Controls.Add(this.btnCheckInvert);
            this.pnlCheckButtons.Controls.Add(this.btnUnCheckAll);
            this.pnlCheckButtons.Controls.Add(this.btnCheckAll);
            this.pnlCheckButtons.Controls.Add(this.btnCheckMain);
            this.pnlCheckButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCheckButtons.Location = new System.Drawing.Point(0, 210);
            this.pnlCheckButtons.Name = "pnlCheckButtons";
            this.pnlCheckButtons.Size = new System.Drawing.Size(208, 28);
            this.pnlCheckButtons.TabIndex = 8;
            // 
            // btnCheckInvert
            // 
            this.btnCheckInvert.Image = global::Obvetor.MapaSTv3.Gui.Properties.Resources.TreeListCheckInvert_16;
            this.btnCheckInvert.Location = new System.Drawing.Point(85, 2);
            this.btnCheckInvert.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.btnCheckInvert.Name = "btnCheckInvert";
            this.btnCheckInvert.Size = new System.Drawing.Size(35, 23);
            toolTipItem1.Text = "Odwróć zaznaczenie";
            superToolTip1.Items.Add(toolTipItem1);
            this.btnCheckInvert.SuperTip = superToolTip1;
            this.btnCheckInvert.TabIndex = 7;
            this.btnCheckInvert.Click += new System.EventHandler(this.BtnCheckInvert_Click);
            // 
            // btnUnCheckAll
            // 
            this.btnUnCheckAll.Image = global::Obvetor.MapaSTv3.Gui.Properties.Resources.TreeListCheckNone_16;
            this.btnUnCheckAll.Location = new System.Drawing.Point(126, 2);
            this.btnUnCheckAll.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.btnUnCheckAll.Name = "btnUnCheckAll";
            this.btnUnCheckAll.Size = new System.Drawing.Size(35, 23);
            toolTipItem2.Text = "Odznacz wszystkie";
            superToolTip2.Items.Add(toolTipItem2);
            this.btnUnCheckAll.SuperTip = superToolTip2;
            this.btnUnCheckAll.TabIndex = 7;
            this.btnUnCheckAll.Click += new System.EventHandler(this.BtnUnCheckAll_Click);
            // 
            // btnCheckAll
            // 
            this.btnCheckAll.Image = global::Obvetor.MapaSTv3.Gui.Properties.Resources.TreeListCheckAll_16;
            this.btnCheckAll.Location = new System.Drawing.Point(44, 2);
            this.btnCheckAll.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.btnCheckAll.Name = "btnCheckAll";
            this.btnCheckAll.Size = new System.Drawing.Size(35, 23);
            toolTipItem3.Text = "Zaznacz wszystkie";
            superToolTip3.Items.Add(toolTipItem3);
            this.btnCheckAll.SuperTip = superToolTip3;
            this.btnCheckAll.TabIndex = 7;
            this.btnCheckAll.Click += new System.EventHandler(this.BtnCheckAll_Click);
            // 
            // btnCheckMain
            // 
            this.btnCheckMain.Image = global::Obvetor.MapaSTv3.Gui.Properties.Resources.TreeListCheckMain_16;
            this.btnCheckMain.Location = new System.Drawing.Point(3, 2);
            this.btnCheckMain.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.btnCheckMain.Name = "btnCheckMain";
            this.btnCheckMain.Size = new System.Drawing.Size(35, 23);
            toolTipItem4.Text = "Zaznacz główne pola warstw";
            superToolTip4.Items.Add(toolTipItem4);
            this.btnCheckMain.SuperTip = superToolTip4;
            this.btnCheckMain.TabIndex = 7;
            this.btnCheckMain.Click += new System.EventHandler(this.BtnCheckMain_Click);
            // 
            // treeLayersColumns
            // 
            this.treeLayersColumns.Appearance.FocusedRow.BackColor = System.Drawing.Color.CornflowerBlue;
            this.treeLayersColumns.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
            this.treeLayersColumns.Appearance.FocusedRow.Options.UseBackColor = true;
            this.treeLayersColumns.Appearance.FocusedRow.Options.UseForeColor = true;
            this.treeLayersColumns.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.LightSteelBlue;
            this.treeLayersColumns.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.White;
            this.treeLayersColumns.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.treeLayersColumns.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.treeLayersColumns.Appearance.SelectedRow.BackColor = System.Drawing.Color.LightSteelBlue;
            this.treeLayersColumns.Appearance.SelectedRow.ForeColor = System.Drawing.Color.White;
            this.treeLayersColumns.Appearance.SelectedRow.Options.UseBackColor = true;
            this.treeLayersColumns.Appearance.SelectedRow.Options.UseForeColor = true;
            this.treeLayersColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeLayersColumns.Location = new System.Drawing.Point(0, 0);
            this.treeLayersColumns.Name = "lstLayersColumns";
            this.treeLayersColumns.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeLayersColumns.OptionsView.EnableAppearanceEvenRow = true;
            this.treeLayersColumns.OptionsView.EnableAppearanceOddRow = true;
            this.treeLayersColumns.OptionsView.ShowCheckBoxes = true;
            this.treeLayersColumns.OptionsView.ShowColumns = false;
            this.treeLayersColumns.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.treeLayersColumns.OptionsView.ShowIndentAsRowStyle = true;
            this.treeLayersColumns.OptionsView.ShowIndicator = false;
            this.treeLayersColumns.OptionsView.ShowVertLines = false;
            this.treeLayersColumns.PopupMenu = null;
            this.treeLayersColumns.Size = new System.Drawing.Size(208, 210);
            this.treeLayersColumns.TabIndex = 9;
            // 
            // FeatureSourceColumnsTreeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeLayersColumns);
            this.Controls.Add(this.pnlCheckButtons);
            this.Name = "FeatureSourceColumnsTreeControl";
            this.Size = new System.Drawing.Size(208, 238);
            ((System.ComponentModel.ISupportInitialize)(this.pnlCheckButtons)).EndInit();
            this.pnlCheckButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeLayersColumns)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pnlCheckButtons;
        private DevExpress.XtraEditors.SimpleButton btnCheckInvert;
        private DevExpress.XtraEditors.SimpleButton btnUnCheckAll;
        private DevExpress.XtraEditors.SimpleButton btnCheckAll;
        private DevExpress.XtraEditors.SimpleButton btnCheckMain;
        private FeatureSourceColumnsTree treeLayersColumns;
    }
}
