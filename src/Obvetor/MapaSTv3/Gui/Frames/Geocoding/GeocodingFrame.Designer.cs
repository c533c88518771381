using DevExpress.XtraBars;

namespace Obvetor.MapaSTv3.Gui.Frames.Geocoding
{
    partial class GeocodingFrame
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
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.labelControlNotice = new DevExpress.XtraEditors.LabelControl();
            this.txtAdministrativeArea = new DevExpress.XtraEditors.TextEdit();
            this.barManager = new DevExpress.XtraBars.BarManager();
            this.btnResultHighlight = new DevExpress.XtraBars.BarButtonItem();
            this.btnAddressFind = new DevExpress.XtraBars.BarButtonItem();
            this.txtBuildingNumber = new DevExpress.XtraEditors.TextEdit();
            this.txtSubadministrativeArea = new DevExpress.XtraEditors.TextEdit();
            this.txtLocality = new DevExpress.XtraEditors.TextEdit();
            this.txtMunicipality = new DevExpress.XtraEditors.TextEdit();
            this.gridResults = new Obvetor.Geo.Gui.Controls.Grid.GridControlEx();
            this.gridViewResults = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcolAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.menuResults = new Obvetor.Geo.Gui.Controls.Editors.PopupMenuEx();
            this.txtRoad = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupInput = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemNotice = new DevExpress.XtraLayout.LayoutControlItem();
            this.auxMenuBarItems = new DevExpress.XtraBars.PopupMenu();
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdministrativeArea.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBuildingNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubadministrativeArea.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocality.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMunicipality.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRoad.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNotice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.auxMenuBarItems)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            this.pnlContainer.Controls.Add(this.layoutControl);
            this.pnlContainer.Size = new System.Drawing.Size(550, 269);
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.labelControlNotice);
            this.layoutControl.Controls.Add(this.txtAdministrativeArea);
            this.layoutControl.Controls.Add(this.txtBuildingNumber);
            this.layoutControl.Controls.Add(this.txtSubadministrativeArea);
            this.layoutControl.Controls.Add(this.txtLocality);
            this.layoutControl.Controls.Add(this.txtMunicipality);
            this.layoutControl.Controls.Add(this.gridResults);
            this.layoutControl.Controls.Add(this.txtRoad);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Margin = new System.Windows.Forms.Padding(4);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(793, 285, 250, 350);
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new System.Drawing.Size(550, 269);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // labelControlNotice
            // 
            this.labelControlNotice.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControlNotice.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControlNotice.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlNotice.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControlNotice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlNotice.Location = new System.Drawing.Point(6, 6);
            this.labelControlNotice.Name = "labelControlNotice";
            this.labelControlNotice.Size = new System.Drawing.Size(538, 18);
            this.labelControlNotice.StyleController = this.layoutControl;
            this.labelControlNotice.TabIndex = 8;
            this.labelControlNotice.Text = "Informacje o geokodowaniu";
            // 
            // txtAdministrativeArea
            // 
            this.txtAdministrativeArea.Location = new System.Drawing.Point(77, 28);
            this.txtAdministrativeArea.MenuManager = this.barManager;
            this.txtAdministrativeArea.Name = "txtAdministrativeArea";
            this.txtAdministrativeArea.Size = new System.Drawing.Size(194, 20);
            this.txtAdministrativeArea.StyleController = this.layoutControl;
            this.txtAdministrativeArea.TabIndex = 1;
            // 
            // barManager
            // 
            this.barManager.DockingEnabled = false;
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnResultHighlight,
            this.btnAddressFind});
            this.barManager.MaxItemId = 2;
            // 
            // btnResultHighlight
            // 
            this.btnResultHighlight.Caption = "Podświetl";
            this.btnResultHighlight.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.BulbOn_16;
            this.btnResultHighlight.Id = 0;
            this.btnResultHighlight.Name = "btnResultHighlight";
            this.btnResultHighlight.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnResultHighlight_ItemClick);
            // 
            // btnAddressFind
            // 
            this.btnAddressFind.Caption = "Szukaj";
            this.btnAddressFind.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.Address_16;
            this.btnAddressFind.Hint = "Wyszukaj adres";
            this.btnAddressFind.Id = 1;
            this.btnAddressFind.Name = "btnAddressFind";
            this.btnAddressFind.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnAddressFind_ItemClick);
            // 
            // txtBuildingNumber
            // 
            this.txtBuildingNumber.Location = new System.Drawing.Point(346, 76);
            this.txtBuildingNumber.MenuManager = this.barManager;
            this.txtBuildingNumber.Name = "txtBuildingNumber";
            this.txtBuildingNumber.Size = new System.Drawing.Size(198, 20);
            this.txtBuildingNumber.StyleController = this.layoutControl;
            this.txtBuildingNumber.TabIndex = 6;
            // 
            // txtSubadministrativeArea
            // 
            this.txtSubadministrativeArea.Location = new System.Drawing.Point(346, 28);
            this.txtSubadministrativeArea.MenuManager = this.barManager;
            this.txtSubadministrativeArea.Name = "txtSubadministrativeArea";
            this.txtSubadministrativeArea.Size = new System.Drawing.Size(198, 20);
            this.txtSubadministrativeArea.StyleController = this.layoutControl;
            this.txtSubadministrativeArea.TabIndex = 2;
            // 
            // txtLocality
            // 
            this.txtLocality.Location = new System.Drawing.Point(346, 52);
            this.txtLocality.MenuManager = this.barManager;
            this.txtLocality.Name = "txtLocality";
            this.txtLocality.Size = new System.Drawing.Size(198, 20);
            this.txtLocality.StyleController = this.layoutControl;
            this.txtLocality.TabIndex = 4;
            // 
            // txtMunicipality
            // 
            this.txtMunicipality.Location = new System.Drawing.Point(77, 52);
            this.txtMunicipality.MenuManager = this.barManager;
            this.txtMunicipality.Name = "txtMunicipality";
            this.txtMunicipality.Size = new System.Drawing.Size(194, 20);
            this.txtMunicipality.StyleController = this.layoutControl;
            this.txtMunicipality.TabIndex = 3;
            // 
            // gridResults
            // 
            this.gridResults.Location = new System.Drawing.Point(11, 124);
            this.gridResults.MainView = this.gridViewResults;
            this.gridResults.Name = "gridResults";
            this.gridResults.PopupMenu = this.menuResults;
            this.gridResults.Size = new System.Drawing.Size(528, 134);
            this.gridResults.TabIndex = 7;
            this.gridResults.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewResults});
            // 
            // gridViewResults
            // 
            this.gridViewResults.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridViewResults.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcolAddress});
            this.gridViewResults.GridControl = this.gridResults;
            this.gridViewResults.Name = "gridViewResults";
            this.gridViewResults.OptionsBehavior.Editable = false;
            this.gridViewResults.OptionsDetail.EnableMasterViewMode = false;
            this.gridViewResults.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewResults.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewResults.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewResults.OptionsView.ShowGroupPanel = false;
            this.gridViewResults.OptionsView.ShowIndicator = false;
            this.gridViewResults.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.GridViewResults_RowClick);
            this.gridViewResults.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.GridViewResults_FocusedRowChanged);
            // 
            // gcolAddress
            // 
            this.gcolAddress.Caption = "Adres";
            this.gcolAddress.FieldName = "Address";
            this.gcolAddress.Name = "gcolAddress";
            this.gcolAddress.Visible = true;
            this.gcolAddress.VisibleIndex = 0;
            // 
            // menuResults
            // 
            this.menuResults.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnResultHighlight)});
            this.menuResults.Manager = this.barManager;
            this.menuResults.Name = "menuResults";
            this.menuResults.PopupScreenPoint = new System.Drawing.Point(0, 0);
            // 
            // txtRoad
            // 
            this.txtRoad.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtRoad.Location = new System.Drawing.Point(77, 76);
            this.txtRoad.Name = "txtRoad";
            this.txtRoad.Size = new System.Drawing.Size(194, 20);
            this.txtRoad.StyleController = this.layoutControl;
            this.txtRoad.TabIndex = 5;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupInput,
            this.layoutControlGroup2,
            this.layoutControlItemNotice});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlGroup1.Size = new System.Drawing.Size(550, 269);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroupInput
            // 
            this.layoutControlGroupInput.CustomizationFormText = "Zapytanie";
            this.layoutControlGroupInput.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroupInput.GroupBordersVisible = false;
            this.layoutControlGroupInput.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem4,
            this.layoutControlItem3,
            this.layoutControlItem7,
            this.layoutControlItem5,
            this.layoutControlItem6});
            this.layoutControlGroupInput.Location = new System.Drawing.Point(0, 22);
            this.layoutControlGroupInput.Name = "layoutControlGroupInput";
            this.layoutControlGroupInput.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupInput.Size = new System.Drawing.Size(542, 72);
            this.layoutControlGroupInput.Text = "Zapytanie";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.txtRoad;
            this.layoutControlItem1.CustomizationFormText = "Ulica";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(269, 24);
            this.layoutControlItem1.Text = "Ulica";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(68, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.txtMunicipality;
            this.layoutControlItem4.CustomizationFormText = "Gmina";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(269, 24);
            this.layoutControlItem4.Text = "Gmina";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(68, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.txtLocality;
            this.layoutControlItem3.CustomizationFormText = "Miejscowość";
            this.layoutControlItem3.Location = new System.Drawing.Point(269, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(273, 24);
            this.layoutControlItem3.Text = "Miejscowość";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(68, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.txtBuildingNumber;
            this.layoutControlItem7.CustomizationFormText = "Numer";
            this.layoutControlItem7.Location = new System.Drawing.Point(269, 48);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(273, 24);
            this.layoutControlItem7.Text = "Numer";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(68, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.txtAdministrativeArea;
            this.layoutControlItem5.CustomizationFormText = "Województwo";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(269, 24);
            this.layoutControlItem5.Text = "Województwo";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(68, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.txtSubadministrativeArea;
            this.layoutControlItem6.CustomizationFormText = "Powiat";
            this.layoutControlItem6.Location = new System.Drawing.Point(269, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(273, 24);
            this.layoutControlItem6.Text = "Powiat";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(68, 13);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Wyniki";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 94);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup2.Size = new System.Drawing.Size(542, 167);
            this.layoutControlGroup2.Text = "Wyniki";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.gridResults;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(532, 138);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItemNotice
            // 
            this.layoutControlItemNotice.Control = this.labelControlNotice;
            this.layoutControlItemNotice.CustomizationFormText = "Informacje dodatkowe";
            this.layoutControlItemNotice.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemNotice.MaxSize = new System.Drawing.Size(0, 22);
            this.layoutControlItemNotice.MinSize = new System.Drawing.Size(15, 22);
            this.layoutControlItemNotice.Name = "layoutControlItemNotice";
            this.layoutControlItemNotice.Size = new System.Drawing.Size(542, 22);
            this.layoutControlItemNotice.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemNotice.Text = "Informacje dodatkowe";
            this.layoutControlItemNotice.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemNotice.TextToControlDistance = 0;
            this.layoutControlItemNotice.TextVisible = false;
            this.layoutControlItemNotice.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // auxMenuBarItems
            // 
            this.auxMenuBarItems.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAddressFind)});
            this.auxMenuBarItems.Manager = this.barManager;
            this.auxMenuBarItems.Name = "auxMenuBarItems";
            // 
            // GeocodingFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BtnCancelSettings.TabIndex = 100;
            this.BtnCancelSettings.Text = "Anuluj";
            this.BtnOkSettings.TabIndex = 99;
            this.BtnOkSettings.Text = "Ok";
            this.Caption = "Wyszukiwanie adresów";
            this.Name = "GeocodingFrame";
            this.RestoreDefaultsEnabled = false;
            this.Size = new System.Drawing.Size(550, 350);
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtAdministrativeArea.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBuildingNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubadministrativeArea.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocality.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMunicipality.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRoad.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNotice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.auxMenuBarItems)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupInput;
        private Obvetor.Geo.Gui.Controls.Grid.GridControlEx gridResults;
        private DevExpress.XtraEditors.TextEdit txtRoad;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraEditors.TextEdit txtMunicipality;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.TextEdit txtAdministrativeArea;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.TextEdit txtSubadministrativeArea;
        private DevExpress.XtraEditors.TextEdit txtBuildingNumber;
        private DevExpress.XtraEditors.TextEdit txtLocality;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewResults;
        private DevExpress.XtraGrid.Columns.GridColumn gcolAddress;
        private Obvetor.Geo.Gui.Controls.Editors.PopupMenuEx menuResults;
        private DevExpress.XtraBars.BarButtonItem btnResultHighlight;
        private DevExpress.XtraBars.PopupMenu auxMenuBarItems;
        private DevExpress.XtraBars.BarButtonItem btnAddressFind;
        private DevExpress.XtraEditors.LabelControl labelControlNotice;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNotice;
    }
}
