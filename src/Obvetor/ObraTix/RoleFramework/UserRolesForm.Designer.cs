namespace Obvetor.ObraTix.RoleFramework
{
  partial class UserRolesForm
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

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.gridControlRoles = new DevExpress.XtraGrid.GridControl();
      this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.gridColumnRoleName = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumnType = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumnIsActive = new DevExpress.XtraGrid.Columns.GridColumn();
      this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonSaveSettings = new DevExpress.XtraEditors.SimpleButton();
      ((System.ComponentModel.ISupportInitialize)(this.gridControlRoles)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
      this.SuspendLayout();
      // 
      // gridControlRoles
      // 
      this.gridControlRoles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.gridControlRoles.Location = new System.Drawing.Point(12, 12);
      this.gridControlRoles.MainView = this.gridView;
      this.gridControlRoles.Name = "gridControlRoles";
      this.gridControlRoles.Size = new System.Drawing.Size(440, 251);
      this.gridControlRoles.TabIndex = 0;
      this.gridControlRoles.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
      // 
      // gridView
      // 
      this.gridView.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
      this.gridView.Appearance.FocusedCell.Options.UseBackColor = true;
      this.gridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
      this.gridView.Appearance.FocusedRow.Options.UseBackColor = true;
      this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnRoleName,
            this.gridColumnType,
            this.gridColumnIsActive});
      this.gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
      this.gridView.GridControl = this.gridControlRoles;
      this.gridView.Name = "gridView";
      this.gridView.OptionsCustomization.AllowColumnMoving = false;
      this.gridView.OptionsCustomization.AllowGroup = false;
      this.gridView.OptionsCustomization.AllowSort = false;
      this.gridView.OptionsMenu.EnableColumnMenu = false;
      this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.gridView.OptionsSelection.UseIndicatorForSelection = false;
      this.gridView.OptionsView.RowAutoHeight = true;
      this.gridView.OptionsView.ShowGroupPanel = false;
      this.gridView.OptionsView.ShowIndicator = false;
      this.gridView.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.GridView_CustomUnboundColumnData);
      this.gridView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.GridView_ShowingEditor);
      // 
      // gridColumnRoleName
      // 
      this.gridColumnRoleName.Caption = "Rola";
      this.gridColumnRoleName.FieldName = "RoleNameField";
      this.gridColumnRoleName.MinWidth = 250;
      this.gridColumnRoleName.Name = "gridColumnRoleName";
      this.gridColumnRoleName.OptionsColumn.AllowEdit = false;
      this.gridColumnRoleName.OptionsColumn.AllowMove = false;
      this.gridColumnRoleName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
      this.gridColumnRoleName.OptionsColumn.ReadOnly = true;
      this.gridColumnRoleName.OptionsFilter.AllowAutoFilter = false;
      this.gridColumnRoleName.OptionsFilter.AllowFilter = false;
      this.gridColumnRoleName.OptionsFilter.ImmediateUpdateAutoFilter = false;
      this.gridColumnRoleName.UnboundType = DevExpress.Data.UnboundColumnType.String;
      this.gridColumnRoleName.Visible = true;
      this.gridColumnRoleName.VisibleIndex = 0;
      this.gridColumnRoleName.Width = 304;
      // 
      // gridColumnType
      // 
      this.gridColumnType.Caption = "Rodzaj";
      this.gridColumnType.FieldName = "gridColumnType";
      this.gridColumnType.Name = "gridColumnType";
      this.gridColumnType.OptionsColumn.AllowEdit = false;
      this.gridColumnType.OptionsColumn.AllowMove = false;
      this.gridColumnType.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
      this.gridColumnType.OptionsColumn.ReadOnly = true;
      this.gridColumnType.OptionsFilter.AllowAutoFilter = false;
      this.gridColumnType.OptionsFilter.AllowFilter = false;
      this.gridColumnType.OptionsFilter.ImmediateUpdateAutoFilter = false;
      this.gridColumnType.UnboundType = DevExpress.Data.UnboundColumnType.String;
      this.gridColumnType.Visible = true;
      this.gridColumnType.VisibleIndex = 1;
      // 
      // gridColumnIsActive
      // 
      this.gridColumnIsActive.Caption = "Aktywna";
      this.gridColumnIsActive.FieldName = "IsActiveField";
      this.gridColumnIsActive.MaxWidth = 150;
      this.gridColumnIsActive.Name = "gridColumnIsActive";
      this.gridColumnIsActive.OptionsColumn.AllowMove = false;
      this.gridColumnIsActive.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
      this.gridColumnIsActive.OptionsFilter.AllowAutoFilter = false;
      this.gridColumnIsActive.OptionsFilter.AllowFilter = false;
      this.gridColumnIsActive.OptionsFilter.ImmediateUpdateAutoFilter = false;
      this.gridColumnIsActive.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
      this.gridColumnIsActive.Visible = true;
      this.gridColumnIsActive.VisibleIndex = 2;
      this.gridColumnIsActive.Width = 150;
      // 
      // simpleButtonClose
      // 
      this.simpleButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.simpleButtonClose.Location = new System.Drawing.Point(345, 269);
      this.simpleButtonClose.Name = "simpleButtonClose";
      this.simpleButtonClose.Size = new System.Drawing.Size(107, 23);
      this.simpleButtonClose.TabIndex = 2;
      this.simpleButtonClose.Text = "Anuluj";
      this.simpleButtonClose.Click += new System.EventHandler(this.SimpleButtonClose_Click);
      // 
      // simpleButtonSaveSettings
      // 
      this.simpleButtonSaveSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.simpleButtonSaveSettings.Location = new System.Drawing.Point(232, 269);
      this.simpleButtonSaveSettings.Name = "simpleButtonSaveSettings";
      this.simpleButtonSaveSettings.Size = new System.Drawing.Size(107, 23);
      this.simpleButtonSaveSettings.TabIndex = 1;
      this.simpleButtonSaveSettings.Text = "Zapisz";
      this.simpleButtonSaveSettings.Click += new System.EventHandler(this.SimpleButtonSaveSettings_Click);
      // 
      // UserRolesForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(464, 304);
      this.Controls.Add(this.simpleButtonSaveSettings);
      this.Controls.Add(this.simpleButtonClose);
      this.Controls.Add(this.gridControlRoles);
      this.FormLoaded = false;
      this.MinimumSize = new System.Drawing.Size(472, 338);
      this.Name = "UserRolesForm";
      this.Text = "Zarządzanie własnymi rolami";
      ((System.ComponentModel.ISupportInitialize)(this.gridControlRoles)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraGrid.GridControl gridControlRoles;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumnRoleName;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumnIsActive;
    private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
    private DevExpress.XtraEditors.SimpleButton simpleButtonSaveSettings;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumnType;
  }
}
