namespace Obvetor.Devices.GALNENIA.Implementation.GUI.Terminals
{
    partial class IOPortsConfig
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
            this.xtraTabControlPorts = new DevExpress.XtraTab.XtraTabControl();
            this.simpleButtonAdd = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDel = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlPorts = new DevExpress.XtraGrid.GridControl();
            this.gridViewPorts = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnPort = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlPorts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPorts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPorts)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControlPorts
            // 
            this.xtraTabControlPorts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraTabControlPorts.Location = new System.Drawing.Point(179, 32);
            this.xtraTabControlPorts.Name = "xtraTabControlPorts";
            this.xtraTabControlPorts.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.xtraTabControlPorts.Size = new System.Drawing.Size(386, 321);
            this.xtraTabControlPorts.TabIndex = 3;
            // 
            // simpleButtonAdd
            // 
            this.simpleButtonAdd.Location = new System.Drawing.Point(3, 3);
            this.simpleButtonAdd.Name = "simpleButtonAdd";
            this.simpleButtonAdd.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonAdd.TabIndex = 0;
            this.simpleButtonAdd.Text = "Dodaj";
            this.simpleButtonAdd.Click += new System.EventHandler(this.SimpleButtonAdd_Click);
            // 
            // simpleButtonDel
            // 
            this.simpleButtonDel.Location = new System.Drawing.Point(84, 3);
            this.simpleButtonDel.Name = "simpleButtonDel";
            this.simpleButtonDel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonDel.TabIndex = 1;
            this.simpleButtonDel.Text = "Usuń";
            this.simpleButtonDel.Click += new System.EventHandler(this.SimpleButtonDel_Click);
            // 
            // gridControlPorts
            // 
            this.gridControlPorts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gridControlPorts.Location = new System.Drawing.Point(3, 32);
            this.gridControlPorts.MainView = this.gridViewPorts;
            this.gridControlPorts.Name = "gridControlPorts";
            this.gridControlPorts.Size = new System.Drawing.Size(170, 321);
            this.gridControlPorts.TabIndex = 2;
            this.gridControlPorts.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewPorts});
            // 
            // gridViewPorts
            // 
            this.gridViewPorts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnPort});
            this.gridViewPorts.GridControl = this.gridControlPorts;
            this.gridViewPorts.Name = "gridViewPorts";
            this.gridViewPorts.OptionsBehavior.Editable = false;
            this.gridViewPorts.OptionsBehavior.ReadOnly = true;
            this.gridViewPorts.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewPorts.OptionsCustomization.AllowColumnResizing = false;
            this.gridViewPorts.OptionsCustomization.AllowFilter = false;
            this.gridViewPorts.OptionsCustomization.AllowGroup = false;
            this.gridViewPorts.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridViewPorts.OptionsCustomization.AllowSort = false;
            this.gridViewPorts.OptionsDetail.EnableMasterViewMode = false;
            this.gridViewPorts.OptionsMenu.EnableColumnMenu = false;
            this.gridViewPorts.OptionsMenu.EnableFooterMenu = false;
            this.gridViewPorts.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewPorts.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewPorts.OptionsSelection.UseIndicatorForSelection = false;
            this.gridViewPorts.OptionsView.ShowColumnHeaders = false;
            this.gridViewPorts.OptionsView.ShowDetailButtons = false;
            this.gridViewPorts.OptionsView.ShowGroupPanel = false;
            this.gridViewPorts.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewPorts.OptionsView.ShowIndicator = false;
            this.gridViewPorts.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewPorts.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.GridViewPorts_FocusedRowChanged);
            // 
            // gridColumnPort
            // 
            this.gridColumnPort.Caption = "Port";
            this.gridColumnPort.FieldName = "Name";
            this.gridColumnPort.Name = "gridColumnPort";
            this.gridColumnPort.Visible = true;
            this.gridColumnPort.VisibleIndex = 0;
            // 
            // IOPortsConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControlPorts);
            this.Controls.Add(this.simpleButtonDel);
            this.Controls.Add(this.simpleButtonAdd);
            this.Controls.Add(this.xtraTabControlPorts);
            this.Name = "IOPortsConfig";
            this.Size = new System.Drawing.Size(568, 356);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlPorts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPorts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPorts)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl xtraTabControlPorts;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAdd;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDel;
        private DevExpress.XtraGrid.GridControl gridControlPorts;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewPorts;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPort;
    }
}
