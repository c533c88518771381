namespace Obvetor.ObraTix.Dictionaries
{
	partial class ChooseADM
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.SimpleButton simpleButtonSelect;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
		private DevExpress.XtraEditors.ButtonEdit buttonEditSearchADM;
		private DevExpress.XtraEditors.LabelControl labelControlSearch;
		private DevExpress.XtraEditors.LabelControl labelControlSearchResult;
		private ADMTreeList admTreeList;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSearchADM;
		private DevExpress.XtraEditors.GroupControl groupControlAdvancedSearch;
		private DevExpress.XtraEditors.PanelControl panelControlSearchResult;
		private DevExpress.XtraEditors.CheckButton checkButtonSearchCities;
		private DevExpress.XtraEditors.CheckButton checkButtonSearchMunicipalities;
		private DevExpress.XtraEditors.CheckButton checkButtonSearchDistricts;
		private DevExpress.XtraEditors.CheckButton checkButtonSearchRegions;
		private DevExpress.XtraEditors.CheckButton checkButtonSearchStreets;
		private DevExpress.XtraEditors.LabelControl labelControlRegionCount;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControlDistrictCount;
		private DevExpress.XtraEditors.LabelControl labelControlCityCount;
		private DevExpress.XtraEditors.LabelControl labelControlMunicipalityCount;
		private DevExpress.XtraEditors.LabelControl labelControlStreetCount;
		private DevExpress.XtraEditors.LabelControl labelControlActiveFilters;
		private DevExpress.XtraEditors.LabelControl labelControlCountryCount;
		private DevExpress.XtraEditors.CheckButton checkButtonSearchCountries;
		private DevExpress.XtraGrid.GridControl gridControlSearchResult;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewSearchResult;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
		private System.Windows.Forms.BindingSource bindingSource;
		private DevExpress.XtraEditors.CheckEdit checkEditAccum;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.XtraEditors.SplitContainerControl splitContainerControlAdm;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChooseADM));
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			this.gridControlSearchResult = new DevExpress.XtraGrid.GridControl();
			this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.gridViewSearchResult = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.labelControlActiveFilters = new DevExpress.XtraEditors.LabelControl();
			this.labelControlSearchResult = new DevExpress.XtraEditors.LabelControl();
			this.admTreeList = new ADMTreeList(this.components);
			this.simpleButtonSelect = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.buttonEditSearchADM = new DevExpress.XtraEditors.ButtonEdit();
			this.labelControlSearch = new DevExpress.XtraEditors.LabelControl();
			this.tableLayoutPanelSearchADM = new System.Windows.Forms.TableLayoutPanel();
			this.groupControlAdvancedSearch = new DevExpress.XtraEditors.GroupControl();
			this.labelControlCountryCount = new DevExpress.XtraEditors.LabelControl();
			this.checkButtonSearchCountries = new DevExpress.XtraEditors.CheckButton();
			this.labelControlStreetCount = new DevExpress.XtraEditors.LabelControl();
			this.labelControlCityCount = new DevExpress.XtraEditors.LabelControl();
			this.labelControlMunicipalityCount = new DevExpress.XtraEditors.LabelControl();
			this.labelControlDistrictCount = new DevExpress.XtraEditors.LabelControl();
			this.labelControlRegionCount = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.checkButtonSearchStreets = new DevExpress.XtraEditors.CheckButton();
			this.checkButtonSearchCities = new DevExpress.XtraEditors.CheckButton();
			this.checkButtonSearchMunicipalities = new DevExpress.XtraEditors.CheckButton();
			this.checkButtonSearchDistricts = new DevExpress.XtraEditors.CheckButton();
			this.checkButtonSearchRegions = new DevExpress.XtraEditors.CheckButton();
			this.panelControlSearchResult = new DevExpress.XtraEditors.PanelControl();
			this.checkEditAccum = new DevExpress.XtraEditors.CheckEdit();
			splitContainerControlAdm = new DevExpress.XtraEditors.SplitContainerControl();
			((System.ComponentModel.ISupportInitialize)(splitContainerControlAdm)).BeginInit();
			splitContainerControlAdm.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControlSearchResult)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewSearchResult)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.admTreeList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditSearchADM.Properties)).BeginInit();
			this.tableLayoutPanelSearchADM.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControlAdvancedSearch)).BeginInit();
			this.groupControlAdvancedSearch.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControlSearchResult)).BeginInit();
			this.panelControlSearchResult.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEditAccum.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainerControlAdm
			// 
			splitContainerControlAdm.Dock = System.Windows.Forms.DockStyle.Fill;
			splitContainerControlAdm.Horizontal = false;
			splitContainerControlAdm.Location = new System.Drawing.Point(2, 2);
			splitContainerControlAdm.Name = "splitContainerControlAdm";
			splitContainerControlAdm.Panel1.Controls.Add(this.gridControlSearchResult);
			splitContainerControlAdm.Panel1.Controls.Add(this.labelControlActiveFilters);
			splitContainerControlAdm.Panel1.Controls.Add(this.labelControlSearchResult);
			splitContainerControlAdm.Panel1.Text = "PanelAdmResult";
			splitContainerControlAdm.Panel2.Controls.Add(this.admTreeList);
			splitContainerControlAdm.Panel2.Text = "PanelAdmTree";
			splitContainerControlAdm.Size = new System.Drawing.Size(758, 406);
			splitContainerControlAdm.SplitterPosition = 133;
			splitContainerControlAdm.TabIndex = 5;
			splitContainerControlAdm.Text = "splitContainerControlSearchResults";
			// 
			// gridControlSearchResult
			// 
			this.gridControlSearchResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gridControlSearchResult.DataSource = this.bindingSource;
			this.gridControlSearchResult.Location = new System.Drawing.Point(0, 22);
			this.gridControlSearchResult.MainView = this.gridViewSearchResult;
			this.gridControlSearchResult.Name = "gridControlSearchResult";
			this.gridControlSearchResult.Size = new System.Drawing.Size(758, 111);
			this.gridControlSearchResult.TabIndex = 2;
			this.gridControlSearchResult.TabStop = false;
			this.gridControlSearchResult.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridViewSearchResult});
			// 
			// gridViewSearchResult
			// 
			this.gridViewSearchResult.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.gridColumnName});
			this.gridViewSearchResult.GridControl = this.gridControlSearchResult;
			this.gridViewSearchResult.Name = "gridViewSearchResult";
			this.gridViewSearchResult.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
			this.gridViewSearchResult.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
			this.gridViewSearchResult.OptionsBehavior.Editable = false;
			this.gridViewSearchResult.OptionsCustomization.AllowColumnMoving = false;
			this.gridViewSearchResult.OptionsCustomization.AllowColumnResizing = false;
			this.gridViewSearchResult.OptionsCustomization.AllowFilter = false;
			this.gridViewSearchResult.OptionsCustomization.AllowGroup = false;
			this.gridViewSearchResult.OptionsCustomization.AllowQuickHideColumns = false;
			this.gridViewSearchResult.OptionsMenu.EnableColumnMenu = false;
			this.gridViewSearchResult.OptionsMenu.EnableFooterMenu = false;
			this.gridViewSearchResult.OptionsMenu.EnableGroupPanelMenu = false;
			this.gridViewSearchResult.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridViewSearchResult.OptionsSelection.UseIndicatorForSelection = false;
			this.gridViewSearchResult.OptionsView.ShowGroupExpandCollapseButtons = false;
			this.gridViewSearchResult.OptionsView.ShowGroupPanel = false;
			this.gridViewSearchResult.OptionsView.ShowIndicator = false;
			this.gridViewSearchResult.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.GridViewSearchResult_FocusedRowChanged);
			this.gridViewSearchResult.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.GridViewSearchResult_RowClick);
			// 
			// gridColumnName
			// 
			this.gridColumnName.Caption = "ADM";
			this.gridColumnName.FieldName = "DisplayText";
			this.gridColumnName.Name = "gridColumnName";
			this.gridColumnName.OptionsColumn.AllowEdit = false;
			this.gridColumnName.OptionsColumn.AllowFocus = false;
			this.gridColumnName.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumnName.OptionsColumn.AllowMove = false;
			this.gridColumnName.OptionsColumn.AllowShowHide = false;
			this.gridColumnName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumnName.OptionsColumn.ReadOnly = true;
			this.gridColumnName.OptionsFilter.AllowAutoFilter = false;
			this.gridColumnName.OptionsFilter.AllowFilter = false;
			this.gridColumnName.Visible = true;
			this.gridColumnName.VisibleIndex = 0;
			// 
			// labelControlActiveFilters
			// 
			this.labelControlActiveFilters.Appearance.ForeColor = System.Drawing.Color.Red;
			this.labelControlActiveFilters.Appearance.Options.UseForeColor = true;
			this.labelControlActiveFilters.Location = new System.Drawing.Point(175, 3);
			this.labelControlActiveFilters.Name = "labelControlActiveFilters";
			this.labelControlActiveFilters.Size = new System.Drawing.Size(76, 13);
			this.labelControlActiveFilters.TabIndex = 1;
			this.labelControlActiveFilters.Text = "(Filtry aktywne)";
			this.labelControlActiveFilters.Visible = false;
			// 
			// labelControlSearchResult
			// 
			this.labelControlSearchResult.Location = new System.Drawing.Point(3, 3);
			this.labelControlSearchResult.Name = "labelControlSearchResult";
			this.labelControlSearchResult.Size = new System.Drawing.Size(99, 13);
			this.labelControlSearchResult.TabIndex = 0;
			this.labelControlSearchResult.Text = "Wyniki wyszukiwania";
			// 
			// admTreeList
			// 
			this.admTreeList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.admTreeList.KeyFieldName = "Id";
			this.admTreeList.Location = new System.Drawing.Point(0, 0);
			this.admTreeList.MaxAdmLevel = null;
			this.admTreeList.Name = "admTreeList";
			this.admTreeList.NodeChangeDelay = 1;
			this.admTreeList.OptionsBehavior.Editable = false;
			this.admTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.admTreeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
			this.admTreeList.OptionsView.ShowHorzLines = false;
			this.admTreeList.OptionsView.ShowIndicator = false;
			this.admTreeList.OptionsView.ShowVertLines = false;
			this.admTreeList.Size = new System.Drawing.Size(758, 267);
			this.admTreeList.TabIndex = 0;
			this.admTreeList.TreeLevelWidth = 12;
			this.admTreeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.AdmTreeList_FocusedNodeChanged);
			this.admTreeList.DoubleClick += new System.EventHandler(this.AdmTreeList_DoubleClick);
			// 
			// simpleButtonSelect
			// 
			this.simpleButtonSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.simpleButtonSelect.Enabled = false;
			this.simpleButtonSelect.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonSelect.Image")));
			this.simpleButtonSelect.Location = new System.Drawing.Point(549, 532);
			this.simpleButtonSelect.Name = "simpleButtonSelect";
			this.simpleButtonSelect.Size = new System.Drawing.Size(110, 23);
			this.simpleButtonSelect.TabIndex = 6;
			this.simpleButtonSelect.Text = "Wybierz";
			this.simpleButtonSelect.Click += new System.EventHandler(this.SimpleButtonSelect_Click);
			// 
			// simpleButtonCancel
			// 
			this.simpleButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.simpleButtonCancel.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonCancel.Image")));
			this.simpleButtonCancel.Location = new System.Drawing.Point(665, 532);
			this.simpleButtonCancel.Name = "simpleButtonCancel";
			this.simpleButtonCancel.Size = new System.Drawing.Size(110, 23);
			this.simpleButtonCancel.TabIndex = 7;
			this.simpleButtonCancel.Text = "Anuluj";
			this.simpleButtonCancel.ToolTip = "Anuluj";
			this.simpleButtonCancel.Click += new System.EventHandler(this.SimpleButtonCancel_Click);
			// 
			// buttonEditSearchADM
			// 
			this.buttonEditSearchADM.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.buttonEditSearchADM.Location = new System.Drawing.Point(49, 9);
			this.buttonEditSearchADM.Name = "buttonEditSearchADM";
			serializableAppearanceObject2.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.buttonEditSearchADM.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, false, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true),
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
			this.buttonEditSearchADM.Properties.MaxLength = 250;
			this.buttonEditSearchADM.Size = new System.Drawing.Size(610, 20);
			this.buttonEditSearchADM.TabIndex = 1;
			this.buttonEditSearchADM.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEditSearchADM_ButtonClick);
			this.buttonEditSearchADM.Leave += new System.EventHandler(this.ButtonEditSearchADM_Leave);
			this.buttonEditSearchADM.Enter += new System.EventHandler(this.ButtonEditSearchADM_Enter);
			this.buttonEditSearchADM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ButtonEditSearchADM_KeyDown);
			this.buttonEditSearchADM.TextChanged += new System.EventHandler(this.ButtonEditSearchADM_TextChanged);
			// 
			// labelControlSearch
			// 
			this.labelControlSearch.Location = new System.Drawing.Point(12, 12);
			this.labelControlSearch.Name = "labelControlSearch";
			this.labelControlSearch.Size = new System.Drawing.Size(31, 13);
			this.labelControlSearch.TabIndex = 0;
			this.labelControlSearch.Text = "Szukaj";
			// 
			// tableLayoutPanelSearchADM
			// 
			this.tableLayoutPanelSearchADM.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanelSearchADM.ColumnCount = 1;
			this.tableLayoutPanelSearchADM.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelSearchADM.Controls.Add(this.groupControlAdvancedSearch, 0, 0);
			this.tableLayoutPanelSearchADM.Controls.Add(this.panelControlSearchResult, 0, 1);
			this.tableLayoutPanelSearchADM.Location = new System.Drawing.Point(7, 30);
			this.tableLayoutPanelSearchADM.Name = "tableLayoutPanelSearchADM";
			this.tableLayoutPanelSearchADM.RowCount = 2;
			this.tableLayoutPanelSearchADM.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tableLayoutPanelSearchADM.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelSearchADM.Size = new System.Drawing.Size(768, 496);
			this.tableLayoutPanelSearchADM.TabIndex = 3;
			// 
			// groupControlAdvancedSearch
			// 
			this.groupControlAdvancedSearch.Controls.Add(this.labelControlCountryCount);
			this.groupControlAdvancedSearch.Controls.Add(this.checkButtonSearchCountries);
			this.groupControlAdvancedSearch.Controls.Add(this.labelControlStreetCount);
			this.groupControlAdvancedSearch.Controls.Add(this.labelControlCityCount);
			this.groupControlAdvancedSearch.Controls.Add(this.labelControlMunicipalityCount);
			this.groupControlAdvancedSearch.Controls.Add(this.labelControlDistrictCount);
			this.groupControlAdvancedSearch.Controls.Add(this.labelControlRegionCount);
			this.groupControlAdvancedSearch.Controls.Add(this.labelControl2);
			this.groupControlAdvancedSearch.Controls.Add(this.checkButtonSearchStreets);
			this.groupControlAdvancedSearch.Controls.Add(this.checkButtonSearchCities);
			this.groupControlAdvancedSearch.Controls.Add(this.checkButtonSearchMunicipalities);
			this.groupControlAdvancedSearch.Controls.Add(this.checkButtonSearchDistricts);
			this.groupControlAdvancedSearch.Controls.Add(this.checkButtonSearchRegions);
			this.groupControlAdvancedSearch.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupControlAdvancedSearch.Location = new System.Drawing.Point(3, 3);
			this.groupControlAdvancedSearch.Name = "groupControlAdvancedSearch";
			this.groupControlAdvancedSearch.Size = new System.Drawing.Size(762, 74);
			this.groupControlAdvancedSearch.TabIndex = 4;
			this.groupControlAdvancedSearch.Text = "Filtry wyszukiwania";
			// 
			// labelControlCountryCount
			// 
			this.labelControlCountryCount.Location = new System.Drawing.Point(127, 53);
			this.labelControlCountryCount.Name = "labelControlCountryCount";
			this.labelControlCountryCount.Size = new System.Drawing.Size(6, 13);
			this.labelControlCountryCount.TabIndex = 8;
			this.labelControlCountryCount.Text = "0";
			// 
			// checkButtonSearchCountries
			// 
			this.checkButtonSearchCountries.Checked = true;
			this.checkButtonSearchCountries.Location = new System.Drawing.Point(91, 25);
			this.checkButtonSearchCountries.Name = "checkButtonSearchCountries";
			this.checkButtonSearchCountries.Size = new System.Drawing.Size(75, 23);
			this.checkButtonSearchCountries.TabIndex = 1;
			this.checkButtonSearchCountries.TabStop = false;
			this.checkButtonSearchCountries.Text = "Kraje";
			this.checkButtonSearchCountries.CheckedChanged += new System.EventHandler(this.CheckButtonSearchCountries_CheckedChanged);
			// 
			// labelControlStreetCount
			// 
			this.labelControlStreetCount.Location = new System.Drawing.Point(532, 53);
			this.labelControlStreetCount.Name = "labelControlStreetCount";
			this.labelControlStreetCount.Size = new System.Drawing.Size(6, 13);
			this.labelControlStreetCount.TabIndex = 14;
			this.labelControlStreetCount.Text = "0";
			// 
			// labelControlCityCount
			// 
			this.labelControlCityCount.Location = new System.Drawing.Point(450, 53);
			this.labelControlCityCount.Name = "labelControlCityCount";
			this.labelControlCityCount.Size = new System.Drawing.Size(6, 13);
			this.labelControlCityCount.TabIndex = 12;
			this.labelControlCityCount.Text = "0";
			// 
			// labelControlMunicipalityCount
			// 
			this.labelControlMunicipalityCount.Location = new System.Drawing.Point(370, 53);
			this.labelControlMunicipalityCount.Name = "labelControlMunicipalityCount";
			this.labelControlMunicipalityCount.Size = new System.Drawing.Size(6, 13);
			this.labelControlMunicipalityCount.TabIndex = 11;
			this.labelControlMunicipalityCount.Text = "0";
			// 
			// labelControlDistrictCount
			// 
			this.labelControlDistrictCount.Location = new System.Drawing.Point(287, 53);
			this.labelControlDistrictCount.Name = "labelControlDistrictCount";
			this.labelControlDistrictCount.Size = new System.Drawing.Size(6, 13);
			this.labelControlDistrictCount.TabIndex = 10;
			this.labelControlDistrictCount.Text = "0";
			// 
			// labelControlRegionCount
			// 
			this.labelControlRegionCount.Location = new System.Drawing.Point(208, 53);
			this.labelControlRegionCount.Name = "labelControlRegionCount";
			this.labelControlRegionCount.Size = new System.Drawing.Size(6, 13);
			this.labelControlRegionCount.TabIndex = 9;
			this.labelControlRegionCount.Text = "0";
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(16, 53);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(51, 13);
			this.labelControl2.TabIndex = 0;
			this.labelControl2.Text = "Znaleziono";
			// 
			// checkButtonSearchStreets
			// 
			this.checkButtonSearchStreets.Checked = true;
			this.checkButtonSearchStreets.Location = new System.Drawing.Point(496, 25);
			this.checkButtonSearchStreets.Name = "checkButtonSearchStreets";
			this.checkButtonSearchStreets.Size = new System.Drawing.Size(75, 23);
			this.checkButtonSearchStreets.TabIndex = 7;
			this.checkButtonSearchStreets.TabStop = false;
			this.checkButtonSearchStreets.Text = "Ulice";
			this.checkButtonSearchStreets.CheckedChanged += new System.EventHandler(this.CheckButtonSearchStreets_CheckedChanged);
			// 
			// checkButtonSearchCities
			// 
			this.checkButtonSearchCities.Checked = true;
			this.checkButtonSearchCities.Location = new System.Drawing.Point(415, 25);
			this.checkButtonSearchCities.Name = "checkButtonSearchCities";
			this.checkButtonSearchCities.Size = new System.Drawing.Size(75, 23);
			this.checkButtonSearchCities.TabIndex = 5;
			this.checkButtonSearchCities.TabStop = false;
			this.checkButtonSearchCities.Text = "Miejscowości";
			this.checkButtonSearchCities.CheckedChanged += new System.EventHandler(this.CheckButtonSearchCities_CheckedChanged);
			// 
			// checkButtonSearchMunicipalities
			// 
			this.checkButtonSearchMunicipalities.Checked = true;
			this.checkButtonSearchMunicipalities.Location = new System.Drawing.Point(334, 25);
			this.checkButtonSearchMunicipalities.Name = "checkButtonSearchMunicipalities";
			this.checkButtonSearchMunicipalities.Size = new System.Drawing.Size(75, 23);
			this.checkButtonSearchMunicipalities.TabIndex = 4;
			this.checkButtonSearchMunicipalities.TabStop = false;
			this.checkButtonSearchMunicipalities.Text = "Gminy";
			this.checkButtonSearchMunicipalities.CheckedChanged += new System.EventHandler(this.CheckButtonSearchMunicipalities_CheckedChanged);
			// 
			// checkButtonSearchDistricts
			// 
			this.checkButtonSearchDistricts.Checked = true;
			this.checkButtonSearchDistricts.Location = new System.Drawing.Point(253, 25);
			this.checkButtonSearchDistricts.Name = "checkButtonSearchDistricts";
			this.checkButtonSearchDistricts.Size = new System.Drawing.Size(75, 23);
			this.checkButtonSearchDistricts.TabIndex = 3;
			this.checkButtonSearchDistricts.TabStop = false;
			this.checkButtonSearchDistricts.Text = "Powiaty";
			this.checkButtonSearchDistricts.CheckedChanged += new System.EventHandler(this.CheckButtonSearchDistricts_CheckedChanged);
			// 
			// checkButtonSearchRegions
			// 
			this.checkButtonSearchRegions.Checked = true;
			this.checkButtonSearchRegions.Location = new System.Drawing.Point(172, 25);
			this.checkButtonSearchRegions.Name = "checkButtonSearchRegions";
			this.checkButtonSearchRegions.Size = new System.Drawing.Size(75, 23);
			this.checkButtonSearchRegions.TabIndex = 2;
			this.checkButtonSearchRegions.TabStop = false;
			this.checkButtonSearchRegions.Text = "Województwa";
			this.checkButtonSearchRegions.CheckedChanged += new System.EventHandler(this.CheckButtonSearchRegions_CheckedChanged);
			// 
			// panelControlSearchResult
			// 
			this.panelControlSearchResult.Controls.Add(splitContainerControlAdm);
			this.panelControlSearchResult.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControlSearchResult.Location = new System.Drawing.Point(3, 83);
			this.panelControlSearchResult.Name = "panelControlSearchResult";
			this.panelControlSearchResult.Size = new System.Drawing.Size(762, 410);
			this.panelControlSearchResult.TabIndex = 9;
			// 
			// checkEditAccum
			// 
			this.checkEditAccum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkEditAccum.Location = new System.Drawing.Point(665, 9);
			this.checkEditAccum.Name = "checkEditAccum";
			this.checkEditAccum.Properties.Caption = "szukaj podobnych";
			this.checkEditAccum.Size = new System.Drawing.Size(110, 19);
			this.checkEditAccum.TabIndex = 2;
			// 
			// ChooseADM
			// 
			this.AcceptButton = this.simpleButtonSelect;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.simpleButtonCancel;
			this.ClientSize = new System.Drawing.Size(784, 564);
			this.Controls.Add(this.checkEditAccum);
			this.Controls.Add(this.tableLayoutPanelSearchADM);
			this.Controls.Add(this.labelControlSearch);
			this.Controls.Add(this.buttonEditSearchADM);
			this.Controls.Add(this.simpleButtonCancel);
			this.Controls.Add(this.simpleButtonSelect);
			this.FormLoaded = false;
			this.MinimumSize = new System.Drawing.Size(792, 598);
			this.Name = "ChooseADM";
			this.Text = "Katalog podziału administracyjnego";
			((System.ComponentModel.ISupportInitialize)(splitContainerControlAdm)).EndInit();
			splitContainerControlAdm.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControlSearchResult)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewSearchResult)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.admTreeList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditSearchADM.Properties)).EndInit();
			this.tableLayoutPanelSearchADM.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControlAdvancedSearch)).EndInit();
			this.groupControlAdvancedSearch.ResumeLayout(false);
			this.groupControlAdvancedSearch.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControlSearchResult)).EndInit();
			this.panelControlSearchResult.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkEditAccum.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
