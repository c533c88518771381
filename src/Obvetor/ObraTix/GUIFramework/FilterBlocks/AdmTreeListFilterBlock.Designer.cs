namespace Obvetor.ObraTix.GUIFramework.FilterBlocks
{
    partial class AdmTreeListFilterBlock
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
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new BlankComponentResourceManager(typeof(AdmTreeListFilterBlock));
            this.admTreeList1 = new Obvetor.ObraTix.Dictionaries.ADMTreeList(this.components);
            this.panelControlSearch = new DevExpress.XtraEditors.PanelControl();
            this.simpleButtonNext = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPrev = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButonClearFilter = new DevExpress.XtraEditors.SimpleButton();
            this.textEditSearch = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonSearch = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditShowAllCountries = new DevExpress.XtraEditors.CheckEdit();
            this.AdmFilterBlockLayout = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroupAdm = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemShowAllCountries = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemPanelSearch = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAdmTree = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.admTreeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlSearch)).BeginInit();
            this.panelControlSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowAllCountries.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdmFilterBlockLayout)).BeginInit();
            this.AdmFilterBlockLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAdm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemShowAllCountries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPanelSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAdmTree)).BeginInit();
            this.SuspendLayout();
            // 
            // admTreeList1
            // 
            this.admTreeList1.BackgroundColorAfterCheckNode = System.Drawing.Color.PeachPuff;
            this.admTreeList1.ChangeBackgroundAfterCheckNode = false;
            this.admTreeList1.Location = new System.Drawing.Point(0, 0);
            this.admTreeList1.MaxAdmLevel = null;
            this.admTreeList1.Name = "admTreeList1";
            this.admTreeList1.NodeChangeDelay = 1;
            this.admTreeList1.OptionsBehavior.AllowIncrementalSearch = true;
            this.admTreeList1.OptionsBehavior.AllowIndeterminateCheckState = true;
            this.admTreeList1.OptionsBehavior.Editable = false;
            this.admTreeList1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.admTreeList1.OptionsView.ShowCheckBoxes = true;
            this.admTreeList1.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.admTreeList1.OptionsView.ShowHorzLines = false;
            this.admTreeList1.OptionsView.ShowIndicator = false;
            this.admTreeList1.OptionsView.ShowVertLines = false;
            this.admTreeList1.Size = new System.Drawing.Size(246, 195);
            this.admTreeList1.TabIndex = 0;
            this.admTreeList1.TreeLevelWidth = 12;
            this.admTreeList1.AfterExpand += new DevExpress.XtraTreeList.NodeEventHandler(this.AdmTreeList_AfterExpand);
            this.admTreeList1.BeforeCheckNode += new DevExpress.XtraTreeList.CheckNodeEventHandler(this.AdmTreeList_BeforeCheckNode);
            this.admTreeList1.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.AdmTreeList_AfterCheckNode);
            this.admTreeList1.TextChanged += new System.EventHandler(this.TextEditSearch_EditValueChanged);
            // 
            // panelControlSearch
            // 
            this.panelControlSearch.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlSearch.Controls.Add(this.simpleButtonNext);
            this.panelControlSearch.Controls.Add(this.simpleButtonPrev);
            this.panelControlSearch.Controls.Add(this.simpleButonClearFilter);
            this.panelControlSearch.Controls.Add(this.textEditSearch);
            this.panelControlSearch.Controls.Add(this.simpleButtonSearch);
            this.panelControlSearch.Location = new System.Drawing.Point(0, 195);
            this.panelControlSearch.Margin = new System.Windows.Forms.Padding(0);
            this.panelControlSearch.Name = "panelControlSearch";
            this.panelControlSearch.Size = new System.Drawing.Size(246, 27);
            this.panelControlSearch.TabIndex = 1;
            // 
            // simpleButtonNext
            // 
            this.simpleButtonNext.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.simpleButtonNext.Enabled = false;
            this.simpleButtonNext.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonNext.Image")));
            this.simpleButtonNext.Location = new System.Drawing.Point(195, 3);
            this.simpleButtonNext.Name = "simpleButtonNext";
            this.simpleButtonNext.Size = new System.Drawing.Size(23, 20);
            this.simpleButtonNext.TabIndex = 3;
            this.simpleButtonNext.ToolTip = "Następny wynik";
            this.simpleButtonNext.Click += new System.EventHandler(this.SimpleButtonNext_Click);
            // 
            // simpleButtonPrev
            // 
            this.simpleButtonPrev.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.simpleButtonPrev.Enabled = false;
            this.simpleButtonPrev.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonPrev.Image")));
            this.simpleButtonPrev.Location = new System.Drawing.Point(168, 3);
            this.simpleButtonPrev.Name = "simpleButtonPrev";
            this.simpleButtonPrev.Size = new System.Drawing.Size(23, 20);
            this.simpleButtonPrev.TabIndex = 2;
            this.simpleButtonPrev.ToolTip = "Poprzedni wynik";
            this.simpleButtonPrev.Click += new System.EventHandler(this.SimpleButtonPrev_Click);
            // 
            // simpleButonClearFilter
            // 
            this.simpleButonClearFilter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.simpleButonClearFilter.Enabled = false;
            this.simpleButonClearFilter.Image = ((System.Drawing.Image)(resources.GetObject("simpleButonClearFilter.Image")));
            this.simpleButonClearFilter.Location = new System.Drawing.Point(222, 3);
            this.simpleButonClearFilter.Name = "simpleButonClearFilter";
            this.simpleButonClearFilter.Size = new System.Drawing.Size(23, 20);
            this.simpleButonClearFilter.TabIndex = 4;
            this.simpleButonClearFilter.ToolTip = "Skasuj filtr";
            this.simpleButonClearFilter.Click += new System.EventHandler(this.SimpleButonClearFilter_Click);
            // 
            // textEditSearch
            // 
            this.textEditSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditSearch.Location = new System.Drawing.Point(1, 3);
            this.textEditSearch.Name = "textEditSearch";
            this.textEditSearch.Properties.MaxLength = 240;
            this.textEditSearch.Properties.EditValueChanged += new System.EventHandler(this.TextEditSearch_EditValueChanged);
            this.textEditSearch.Size = new System.Drawing.Size(134, 20);
            this.textEditSearch.TabIndex = 0;
            this.textEditSearch.ToolTip = "wpisz szukaną frazę";
            this.textEditSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextEditSearch_KeyUp);
            // 
            // simpleButtonSearch
            // 
            this.simpleButtonSearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.simpleButtonSearch.Enabled = false;
            this.simpleButtonSearch.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonSearch.Image")));
            this.simpleButtonSearch.Location = new System.Drawing.Point(141, 3);
            this.simpleButtonSearch.Name = "simpleButtonSearch";
            this.simpleButtonSearch.Size = new System.Drawing.Size(23, 20);
            this.simpleButtonSearch.TabIndex = 1;
            this.simpleButtonSearch.ToolTip = "Szukaj";
            this.simpleButtonSearch.Click += new System.EventHandler(this.SimpleButtonSearch_Click);
            // 
            // checkEditShowAllCountries
            // 
            this.checkEditShowAllCountries.Location = new System.Drawing.Point(2, 224);
            this.checkEditShowAllCountries.Margin = new System.Windows.Forms.Padding(0);
            this.checkEditShowAllCountries.Name = "checkEditShowAllCountries";
            this.checkEditShowAllCountries.Properties.Caption = "Pokaż wszystkie kraje";
            this.checkEditShowAllCountries.Size = new System.Drawing.Size(242, 19);
            this.checkEditShowAllCountries.StyleController = this.AdmFilterBlockLayout;
            this.checkEditShowAllCountries.TabIndex = 2;
            this.checkEditShowAllCountries.CheckedChanged += new System.EventHandler(this.CheckEditAllCountry_CheckedChanged);
            // 
            // AdmFilterBlockLayout
            // 
            this.AdmFilterBlockLayout.Controls.Add(this.checkEditShowAllCountries);
            this.AdmFilterBlockLayout.Controls.Add(this.admTreeList1);
            this.AdmFilterBlockLayout.Controls.Add(this.panelControlSearch);
            this.AdmFilterBlockLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AdmFilterBlockLayout.Location = new System.Drawing.Point(0, 0);
            this.AdmFilterBlockLayout.Name = "AdmFilterBlockLayout";
            this.AdmFilterBlockLayout.Root = this.layoutControlGroupAdm;
            this.AdmFilterBlockLayout.Size = new System.Drawing.Size(246, 245);
            this.AdmFilterBlockLayout.TabIndex = 3;
            // 
            // layoutControlGroupAdm
            // 
            this.layoutControlGroupAdm.CustomizationFormText = "layoutControlGroupAdm";
            this.layoutControlGroupAdm.GroupBordersVisible = false;
            this.layoutControlGroupAdm.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemShowAllCountries,
            this.layoutControlItemPanelSearch,
            this.layoutControlItemAdmTree});
            this.layoutControlGroupAdm.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupAdm.Name = "layoutControlGroupAdm";
            this.layoutControlGroupAdm.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupAdm.Size = new System.Drawing.Size(246, 245);
            this.layoutControlGroupAdm.Text = "layoutControlGroupAdm";
            this.layoutControlGroupAdm.TextVisible = false;
            // 
            // layoutControlItemShowAllCountries
            // 
            this.layoutControlItemShowAllCountries.Control = this.checkEditShowAllCountries;
            this.layoutControlItemShowAllCountries.CustomizationFormText = "layoutControlItemShowAllCountries";
            this.layoutControlItemShowAllCountries.Location = new System.Drawing.Point(0, 222);
            this.layoutControlItemShowAllCountries.Name = "layoutControlItemShowAllCountries";
            this.layoutControlItemShowAllCountries.Size = new System.Drawing.Size(246, 23);
            this.layoutControlItemShowAllCountries.Text = "layoutControlItemShowAllCountries";
            this.layoutControlItemShowAllCountries.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemShowAllCountries.TextToControlDistance = 0;
            this.layoutControlItemShowAllCountries.TextVisible = false;
            // 
            // layoutControlItemPanelSearch
            // 
            this.layoutControlItemPanelSearch.Control = this.panelControlSearch;
            this.layoutControlItemPanelSearch.CustomizationFormText = "layoutControlItemPanelSearch";
            this.layoutControlItemPanelSearch.Location = new System.Drawing.Point(0, 195);
            this.layoutControlItemPanelSearch.MaxSize = new System.Drawing.Size(0, 27);
            this.layoutControlItemPanelSearch.MinSize = new System.Drawing.Size(100, 27);
            this.layoutControlItemPanelSearch.Name = "layoutControlItemPanelSearch";
            this.layoutControlItemPanelSearch.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItemPanelSearch.Size = new System.Drawing.Size(246, 27);
            this.layoutControlItemPanelSearch.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemPanelSearch.Text = "layoutControlItemPanelSearch";
            this.layoutControlItemPanelSearch.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemPanelSearch.TextToControlDistance = 0;
            this.layoutControlItemPanelSearch.TextVisible = false;
            // 
            // layoutControlItemAdmTree
            // 
            this.layoutControlItemAdmTree.Control = this.admTreeList1;
            this.layoutControlItemAdmTree.CustomizationFormText = "layoutControlItemAdmTree";
            this.layoutControlItemAdmTree.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemAdmTree.Name = "layoutControlItemAdmTree";
            this.layoutControlItemAdmTree.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItemAdmTree.Size = new System.Drawing.Size(246, 195);
            this.layoutControlItemAdmTree.Text = "layoutControlItemAdmTree";
            this.layoutControlItemAdmTree.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAdmTree.TextToControlDistance = 0;
            this.layoutControlItemAdmTree.TextVisible = false;
            // 
            // AdmTreeListFilterBlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.AdmFilterBlockLayout);
            this.Name = "AdmTreeListFilterBlock";
            this.Size = new System.Drawing.Size(246, 245);
            ((System.ComponentModel.ISupportInitialize)(this.admTreeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlSearch)).EndInit();
            this.panelControlSearch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowAllCountries.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdmFilterBlockLayout)).EndInit();
            this.AdmFilterBlockLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAdm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemShowAllCountries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPanelSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAdmTree)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Obvetor.ObraTix.Dictionaries.ADMTreeList admTreeList1;
        private DevExpress.XtraEditors.PanelControl panelControlSearch;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNext;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPrev;
        private DevExpress.XtraEditors.SimpleButton simpleButonClearFilter;
        private DevExpress.XtraEditors.TextEdit textEditSearch;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSearch;
        private DevExpress.XtraEditors.CheckEdit checkEditShowAllCountries;
        private DevExpress.XtraLayout.LayoutControl AdmFilterBlockLayout;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupAdm;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemShowAllCountries;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPanelSearch;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAdmTree;
    }
}
