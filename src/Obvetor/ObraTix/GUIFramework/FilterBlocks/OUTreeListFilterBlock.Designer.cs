namespace Obvetor.ObraTix.GUIFramework.FilterBlocks
{
    partial class OUTreeListFilterBlock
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new BlankComponentResourceManager(typeof(OUTreeListFilterBlock));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButtonSelectAll = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDeselectAll = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonInvertSelection = new DevExpress.XtraEditors.SimpleButton();
            this.popupManager = new DevExpress.XtraBars.BarManager();
            this.ouTreeList1 = new Obvetor.ObraTix.Dictionaries.OUTreeList();
            this.barButtonItemSelectAll = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemInvertSelection = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDeselectAll = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuSelection = new DevExpress.XtraBars.PopupMenu();
            this.panelControlTreeListSearch = new DevExpress.XtraEditors.PanelControl();
            this.textEditSearch = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonNext = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSearch = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPrev = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButonClearFilter = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ouTreeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSelection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlTreeListSearch)).BeginInit();
            this.panelControlTreeListSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSearch.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.simpleButtonSelectAll);
            this.panelControl1.Controls.Add(this.simpleButtonDeselectAll);
            this.panelControl1.Controls.Add(this.simpleButtonInvertSelection);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 211);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(185, 31);
            this.panelControl1.TabIndex = 1;
            // 
            // simpleButtonSelectAll
            // 
            this.simpleButtonSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonSelectAll.Image")));
            this.simpleButtonSelectAll.Location = new System.Drawing.Point(5, 4);
            this.simpleButtonSelectAll.Name = "simpleButtonSelectAll";
            this.simpleButtonSelectAll.Size = new System.Drawing.Size(35, 23);
            this.simpleButtonSelectAll.TabIndex = 1;
            this.simpleButtonSelectAll.ToolTip = "Zaznacz wybraną pozycję i wszystkie jej podległe";
            this.simpleButtonSelectAll.Click += new System.EventHandler(this.SimpleButtonSelectAll_Click);
            // 
            // simpleButtonDeselectAll
            // 
            this.simpleButtonDeselectAll.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonDeselectAll.Image")));
            this.simpleButtonDeselectAll.Location = new System.Drawing.Point(87, 4);
            this.simpleButtonDeselectAll.Name = "simpleButtonDeselectAll";
            this.simpleButtonDeselectAll.Size = new System.Drawing.Size(35, 23);
            this.simpleButtonDeselectAll.TabIndex = 3;
            this.simpleButtonDeselectAll.ToolTip = "Odznacz pozycję i wszystkie jej podległe";
            this.simpleButtonDeselectAll.Click += new System.EventHandler(this.SimpleButtonDeselectAll_Click);
            // 
            // simpleButtonInvertSelection
            // 
            this.simpleButtonInvertSelection.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonInvertSelection.Image")));
            this.simpleButtonInvertSelection.Location = new System.Drawing.Point(46, 4);
            this.simpleButtonInvertSelection.Name = "simpleButtonInvertSelection";
            this.simpleButtonInvertSelection.Size = new System.Drawing.Size(35, 23);
            this.simpleButtonInvertSelection.TabIndex = 2;
            this.simpleButtonInvertSelection.ToolTip = "Odwróć zaznaczenie wybranej pozycji oraz wszystkich jej podległych";
            this.simpleButtonInvertSelection.Click += new System.EventHandler(this.SimpleButtonInvertSelection_Click);
            // 
            // popupManager
            // 
            this.popupManager.AllowCustomization = false;
            this.popupManager.AllowMoveBarOnToolbar = false;
            this.popupManager.AllowQuickCustomization = false;
            this.popupManager.DockingEnabled = false;
            this.popupManager.Form = this.ouTreeList1;
            this.popupManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemSelectAll,
            this.barButtonItemInvertSelection,
            this.barButtonItemDeselectAll});
            this.popupManager.MaxItemId = 3;
            // 
            // ouTreeList1
            // 
            this.ouTreeList1.BackgroundColorAfterCheckNode = System.Drawing.Color.PeachPuff;
            this.ouTreeList1.ChangeBackgroundAfterCheckNode = false;
            this.ouTreeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ouTreeList1.KeyFieldName = "";
            this.ouTreeList1.Location = new System.Drawing.Point(0, 0);
            this.ouTreeList1.MenuManager = this.popupManager;
            this.ouTreeList1.Name = "ouTreeList1";
            this.ouTreeList1.NameColumnWidth = 300;
            this.ouTreeList1.NodeChangeDelay = 1;
            this.ouTreeList1.OptionsBehavior.AllowIncrementalSearch = true;
            this.ouTreeList1.OptionsBehavior.Editable = false;
            this.ouTreeList1.OptionsPrint.UsePrintStyles = true;
            this.ouTreeList1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ouTreeList1.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.ouTreeList1.OptionsView.ShowHorzLines = false;
            this.ouTreeList1.OptionsView.ShowIndicator = false;
            this.ouTreeList1.OptionsView.ShowVertLines = false;
            this.ouTreeList1.ParentFieldName = "";
            this.ouTreeList1.ShowCooperatingOU = false;
            this.ouTreeList1.ShowHistorical = true;
            this.ouTreeList1.ShowOSP = true;
            this.ouTreeList1.ShowOSPKSRG = true;
            this.ouTreeList1.ShowOther = true;
            this.ouTreeList1.ShowZSP = true;
            this.ouTreeList1.Size = new System.Drawing.Size(185, 187);
            this.ouTreeList1.TabIndex = 0;
            this.ouTreeList1.TreeLevelWidth = 12;
            this.ouTreeList1.VisibleOUTypes = null;
            this.ouTreeList1.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.OUTreeList1_FocusedNodeChanged);
            this.ouTreeList1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OUTreeList1_MouseClick);
            // 
            // barButtonItemSelectAll
            // 
            this.barButtonItemSelectAll.Caption = "Zaznacz wybraną pozycję oraz wszystkie jej podległe";
            this.barButtonItemSelectAll.Id = 0;
            this.barButtonItemSelectAll.Name = "barButtonItemSelectAll";
            this.barButtonItemSelectAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemSelectAll_ItemClick);
            // 
            // barButtonItemInvertSelection
            // 
            this.barButtonItemInvertSelection.Caption = "Odwróć zaznaczenie wybranej pozycji oraz wszystkich jej podległych";
            this.barButtonItemInvertSelection.Id = 1;
            this.barButtonItemInvertSelection.Name = "barButtonItemInvertSelection";
            this.barButtonItemInvertSelection.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemInvertSelection_ItemClick);
            // 
            // barButtonItemDeselectAll
            // 
            this.barButtonItemDeselectAll.Caption = "Odznacz wybraną pozycję oraz wszystkie jej podległe";
            this.barButtonItemDeselectAll.Id = 2;
            this.barButtonItemDeselectAll.Name = "barButtonItemDeselectAll";
            this.barButtonItemDeselectAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemDeselectAll_ItemClick);
            // 
            // popupMenuSelection
            // 
            this.popupMenuSelection.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSelectAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemInvertSelection),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDeselectAll)});
            this.popupMenuSelection.Manager = this.popupManager;
            this.popupMenuSelection.Name = "popupMenuSelection";
            // 
            // panelControlTreeListSearch
            // 
            this.panelControlTreeListSearch.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlTreeListSearch.Controls.Add(this.textEditSearch);
            this.panelControlTreeListSearch.Controls.Add(this.simpleButtonNext);
            this.panelControlTreeListSearch.Controls.Add(this.simpleButtonSearch);
            this.panelControlTreeListSearch.Controls.Add(this.simpleButtonPrev);
            this.panelControlTreeListSearch.Controls.Add(this.simpleButonClearFilter);
            this.panelControlTreeListSearch.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControlTreeListSearch.Location = new System.Drawing.Point(0, 187);
            this.panelControlTreeListSearch.Name = "panelControlTreeListSearch";
            this.panelControlTreeListSearch.Size = new System.Drawing.Size(185, 24);
            this.panelControlTreeListSearch.TabIndex = 16;
            this.panelControlTreeListSearch.Visible = false;
            // 
            // textEditSearch
            // 
            this.textEditSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditSearch.Location = new System.Drawing.Point(1, 2);
            this.textEditSearch.Name = "textEditSearch";
            this.textEditSearch.Properties.MaxLength = 240;
            this.textEditSearch.Size = new System.Drawing.Size(72, 20);
            this.textEditSearch.TabIndex = 10;
            this.textEditSearch.EditValueChanged += new System.EventHandler(this.TextEditSearch_EditValueChanged);
            this.textEditSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextEditSearch_KeyUp);
            // 
            // simpleButtonNext
            // 
            this.simpleButtonNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonNext.Enabled = false;
            this.simpleButtonNext.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonNext.Image")));
            this.simpleButtonNext.Location = new System.Drawing.Point(132, 2);
            this.simpleButtonNext.Name = "simpleButtonNext";
            this.simpleButtonNext.Size = new System.Drawing.Size(23, 20);
            this.simpleButtonNext.TabIndex = 13;
            this.simpleButtonNext.ToolTip = "Następny wynik";
            this.simpleButtonNext.Click += new System.EventHandler(this.SimpleButtonNext_Click);
            // 
            // simpleButtonSearch
            // 
            this.simpleButtonSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonSearch.Enabled = false;
            this.simpleButtonSearch.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonSearch.Image")));
            this.simpleButtonSearch.Location = new System.Drawing.Point(78, 2);
            this.simpleButtonSearch.Name = "simpleButtonSearch";
            this.simpleButtonSearch.Size = new System.Drawing.Size(23, 20);
            this.simpleButtonSearch.TabIndex = 11;
            this.simpleButtonSearch.ToolTip = "Szukaj";
            this.simpleButtonSearch.Click += new System.EventHandler(this.SimpleButtonSearch_Click);
            // 
            // simpleButtonPrev
            // 
            this.simpleButtonPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonPrev.Enabled = false;
            this.simpleButtonPrev.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonPrev.Image")));
            this.simpleButtonPrev.Location = new System.Drawing.Point(105, 2);
            this.simpleButtonPrev.Name = "simpleButtonPrev";
            this.simpleButtonPrev.Size = new System.Drawing.Size(23, 20);
            this.simpleButtonPrev.TabIndex = 12;
            this.simpleButtonPrev.ToolTip = "Poprzedni wynik";
            this.simpleButtonPrev.Click += new System.EventHandler(this.SimpleButtonPrev_Click);
            // 
            // simpleButonClearFilter
            // 
            this.simpleButonClearFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButonClearFilter.Enabled = false;
            this.simpleButonClearFilter.Image = ((System.Drawing.Image)(resources.GetObject("simpleButonClearFilter.Image")));
            this.simpleButonClearFilter.Location = new System.Drawing.Point(159, 2);
            this.simpleButonClearFilter.Name = "simpleButonClearFilter";
            this.simpleButonClearFilter.Size = new System.Drawing.Size(23, 20);
            this.simpleButonClearFilter.TabIndex = 14;
            this.simpleButonClearFilter.ToolTip = "Zakończ szukanie";
            this.simpleButonClearFilter.Click += new System.EventHandler(this.SimpleButonClearFilter_Click);
            // 
            // OUTreeListFilterBlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ouTreeList1);
            this.Controls.Add(this.panelControlTreeListSearch);
            this.Controls.Add(this.panelControl1);
            this.Name = "OUTreeListFilterBlock";
            this.Size = new System.Drawing.Size(185, 242);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ouTreeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSelection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlTreeListSearch)).EndInit();
            this.panelControlTreeListSearch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditSearch.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSelectAll;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDeselectAll;
        private DevExpress.XtraEditors.SimpleButton simpleButtonInvertSelection;
        private DevExpress.XtraBars.BarManager popupManager;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSelectAll;
        private DevExpress.XtraBars.BarButtonItem barButtonItemInvertSelection;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDeselectAll;
        private DevExpress.XtraBars.PopupMenu popupMenuSelection;
        private Obvetor.ObraTix.Dictionaries.OUTreeList ouTreeList1;
        private DevExpress.XtraEditors.PanelControl panelControlTreeListSearch;
        private DevExpress.XtraEditors.TextEdit textEditSearch;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNext;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSearch;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPrev;
        private DevExpress.XtraEditors.SimpleButton simpleButonClearFilter;
    }
}
