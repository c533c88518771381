using Obvetor.Geo.Gui.Controls.TreeList;
using Obvetor.MapaSTv3.Gui.Properties;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;

namespace Obvetor.MapaSTv3.Gui.Controls.Layers
{
    /// <summary>
    /// Drzewo warstw z DB.
    /// </summary>
    partial class DbLayersTreeControl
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
            SuperToolTip superToolTip1 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem1 = new ToolTipTitleItem();
            ToolTipItem toolTipItem1 = new ToolTipItem();
            SuperToolTip superToolTip2 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem2 = new ToolTipTitleItem();
            ToolTipItem toolTipItem2 = new ToolTipItem();
            SuperToolTip superToolTip3 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem3 = new ToolTipTitleItem();
            ToolTipItem toolTipItem3 = new ToolTipItem();
            this.treeDbLayers = new Obvetor.MapaSTv3.Gui.Controls.Layers.DbLayersTree(this.components);
            this.pnlCheckButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnCheckInvert = new DevExpress.XtraEditors.SimpleButton();
            this.btnUnCheckAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnCheckAll = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.treeDbLayers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCheckButtons)).BeginInit();
            this.pnlCheckButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeDbLayers
            // 
            this.treeDbLayers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeDbLayers.Location = new System.Drawing.Point(0, 0);
            this.treeDbLayers.Name = "treeDbLayers";
            this.treeDbLayers.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeDbLayers.OptionsView.EnableAppearanceEvenRow = true;
            this.treeDbLayers.OptionsView.EnableAppearanceOddRow = true;
            this.treeDbLayers.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.treeDbLayers.OptionsView.ShowCheckBoxes = true;
            this.treeDbLayers.OptionsView.ShowColumns = false;
            this.treeDbLayers.OptionsView.ShowIndentAsRowStyle = true;
            this.treeDbLayers.OptionsView.ShowIndicator = false;
            this.treeDbLayers.OptionsView.ShowVertLines = false;
            this.treeDbLayers.PopupMenu = null;
            this.treeDbLayers.Size = new System.Drawing.Size(200, 222);
            this.treeDbLayers.TabIndex = 0;
            // 
            // pnlCheckButtons
            // 
            this.pnlCheckButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlCheckButtons.Controls.Add(this.btnCheckInvert);
            this.pnlCheckButtons.Controls.Add(this.btnUnCheckAll);
            this.pnlCheckButtons.Controls.Add(this.btnCheckAll);
            this.pnlCheckButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCheckButtons.Location = new System.Drawing.Point(0, 222);
            this.pnlCheckButtons.Name = "pnlCheckButtons";
            this.pnlCheckButtons.Size = new System.Drawing.Size(200, 28);
            this.pnlCheckButtons.TabIndex = 8;
            // 
            // btnCheckInvert
            // 
            this.btnCheckInvert.Image = global::Obvetor.MapaSTv3.Gui.Properties.Resources.TreeListCheckInvert_16;
            this.btnCheckInvert.Location = new System.Drawing.Point(44, 2);
            this.btnCheckInvert.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.btnCheckInvert.Name = "btnCheckInvert";
            this.btnCheckInvert.Size = new System.Drawing.Size(35, 23);
            toolTipTitleItem1.Text = "Odwróć zaznaczenie";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Umożliwia odwrócenie zaznaczenia wszystkich warstw";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.btnCheckInvert.SuperTip = superToolTip1;
            this.btnCheckInvert.TabIndex = 7;
            this.btnCheckInvert.Click += new System.EventHandler(this.BtnCheckInvert_Click);
            // 
            // btnUnCheckAll
            // 
            this.btnUnCheckAll.Image = global::Obvetor.MapaSTv3.Gui.Properties.Resources.TreeListCheckNone_16;
            this.btnUnCheckAll.Location = new System.Drawing.Point(85, 2);
            this.btnUnCheckAll.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.btnUnCheckAll.Name = "btnUnCheckAll";
            this.btnUnCheckAll.Size = new System.Drawing.Size(35, 23);
            toolTipTitleItem2.Text = "Odznacz wszystkie";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Umożliwia odznaczenie wszystkich warstw";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.btnUnCheckAll.SuperTip = superToolTip2;
            this.btnUnCheckAll.TabIndex = 7;
            this.btnUnCheckAll.Click += new System.EventHandler(this.BtnUnCheckAll_Click);
            // 
            // btnCheckAll
            // 
            this.btnCheckAll.Image = global::Obvetor.MapaSTv3.Gui.Properties.Resources.TreeListCheckAll_16;
            this.btnCheckAll.Location = new System.Drawing.Point(3, 2);
            this.btnCheckAll.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.btnCheckAll.Name = "btnCheckAll";
            this.btnCheckAll.Size = new System.Drawing.Size(35, 23);
            toolTipTitleItem3.Text = "Zaznacz wszystkie";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Umożliwia zaznaczenie wszystkich warstw";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.btnCheckAll.SuperTip = superToolTip3;
            this.btnCheckAll.TabIndex = 7;
            this.btnCheckAll.Click += new System.EventHandler(this.BtnCheckAll_Click);
            // 
            // DbLayersTreeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeDbLayers);
            this.Controls.Add(this.pnlCheckButtons);
            this.Name = "DbLayersTreeControl";
            this.Size = new System.Drawing.Size(200, 250);
            ((System.ComponentModel.ISupportInitialize)(this.treeDbLayers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCheckButtons)).EndInit();
            this.pnlCheckButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DbLayersTree treeDbLayers;
        private PanelControl pnlCheckButtons;
        private SimpleButton btnCheckInvert;
        private SimpleButton btnUnCheckAll;
        private SimpleButton btnCheckAll;
    }
}
