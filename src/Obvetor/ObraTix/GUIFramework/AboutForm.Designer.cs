namespace Obvetor.ObraTix.GUIFramework
{
    partial class AboutForm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// To jest metoda uytkownika umoliwiajca wstawienie w niej kodu do obsugi
        /// wyjtkw (ang. exception) mogcych wystpi podczas uzyskiwania dostpu do metody.
        /// </summary>
        /// <param name="disposing">true, jeeli zasoby zarzdzane powinny zosta zwolnione; w przeciwnym wypadku, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana dla obsugi projektanta - nie naley modyfikowa
        /// jej zawartoci w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new BlankComponentResourceManager(typeof(AboutForm));
            this.simpleButtonShowLog = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDetails = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControlDetails = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageParameters = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlParameters = new DevExpress.XtraGrid.GridControl();
            this.gridViewParameters = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnParameter = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabPageModules = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlModules = new DevExpress.XtraGrid.GridControl();
            this.gridViewModules = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnService = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnModuleIp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabPageUsers = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlUsers = new DevExpress.XtraGrid.GridControl();
            this.gridViewUsers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnUserIp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnApplication = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnApplicationVersion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.hyperLinkEdit2 = new DevExpress.XtraEditors.HyperLinkEdit();
            this.hyperLinkEdit3 = new DevExpress.XtraEditors.HyperLinkEdit();
            this.hyperLinkEdit1 = new DevExpress.XtraEditors.HyperLinkEdit();
            this.labelControlCopyright = new DevExpress.XtraEditors.LabelControl();
            this.timerBusinessTime = new System.Windows.Forms.Timer(this.components);
            this.pictureEditAbout = new DevExpress.XtraEditors.PictureEdit();
            this.panelControlMain = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlDetails)).BeginInit();
            this.xtraTabControlDetails.SuspendLayout();
            this.xtraTabPageParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewParameters)).BeginInit();
            this.xtraTabPageModules.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlModules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewModules)).BeginInit();
            this.xtraTabPageUsers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditAbout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlMain)).BeginInit();
            this.panelControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // simpleButtonShowLog
            // 
            this.simpleButtonShowLog.Location = new System.Drawing.Point(12, 142);
            this.simpleButtonShowLog.Name = "simpleButtonShowLog";
            this.simpleButtonShowLog.Size = new System.Drawing.Size(105, 23);
            this.simpleButtonShowLog.TabIndex = 0;
            this.simpleButtonShowLog.Text = "Pokaż log aplikacji";
            this.simpleButtonShowLog.Click += new System.EventHandler(this.SimpleButtonShowLog_Click);
            // 
            // simpleButtonOk
            // 
            this.simpleButtonOk.Location = new System.Drawing.Point( 150, 142 );
            this.simpleButtonOk.Name = "simpleButtonOk";
            this.simpleButtonOk.Size = new System.Drawing.Size( 98, 23 );
            this.simpleButtonOk.TabIndex = 1;
            this.simpleButtonOk.Text = "Zamknij";
            this.simpleButtonOk.Click += new System.EventHandler(this.SimpleButtonOk_Click);
            // 
            // simpleButtonDetails
            // 
            this.simpleButtonDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonDetails.Location = new System.Drawing.Point( 282, 142 );
            this.simpleButtonDetails.Name = "simpleButtonDetails";
            this.simpleButtonDetails.Size = new System.Drawing.Size( 98, 23 );
            this.simpleButtonDetails.TabIndex = 2;
            this.simpleButtonDetails.Text = "Szczegóły >>";
            this.simpleButtonDetails.Click += new System.EventHandler(this.SimpleButtonDetails_Click);
            // 
            // xtraTabControlDetails
            // 
            this.xtraTabControlDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControlDetails.Location = new System.Drawing.Point(0, 317);
            this.xtraTabControlDetails.Name = "xtraTabControlDetails";
            this.xtraTabControlDetails.SelectedTabPage = this.xtraTabPageParameters;
            this.xtraTabControlDetails.Size = new System.Drawing.Size(392, 0);
            this.xtraTabControlDetails.TabIndex = 3;
            this.xtraTabControlDetails.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageParameters,
            this.xtraTabPageModules,
            this.xtraTabPageUsers});
            this.xtraTabControlDetails.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.XtraTabControlDetails_SelectedPageChanged);
            // 
            // xtraTabPageParameters
            // 
            this.xtraTabPageParameters.Controls.Add(this.gridControlParameters);
            this.xtraTabPageParameters.Name = "xtraTabPageParameters";
            this.xtraTabPageParameters.Size = new System.Drawing.Size(386, 0);
            this.xtraTabPageParameters.Text = "Parametry";
            // 
            // gridControlParameters
            // 
            this.gridControlParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlParameters.Location = new System.Drawing.Point(0, 0);
            this.gridControlParameters.MainView = this.gridViewParameters;
            this.gridControlParameters.Name = "gridControlParameters";
            this.gridControlParameters.Size = new System.Drawing.Size(386, 0);
            this.gridControlParameters.TabIndex = 0;
            this.gridControlParameters.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewParameters});
            // 
            // gridViewParameters
            // 
            this.gridViewParameters.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnParameter,
            this.gridColumnValue});
            this.gridViewParameters.GridControl = this.gridControlParameters;
            this.gridViewParameters.Name = "gridViewParameters";
            this.gridViewParameters.OptionsBehavior.Editable = false;
            this.gridViewParameters.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewParameters.OptionsCustomization.AllowFilter = false;
            this.gridViewParameters.OptionsCustomization.AllowGroup = false;
            this.gridViewParameters.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridViewParameters.OptionsCustomization.AllowSort = false;
            this.gridViewParameters.OptionsMenu.EnableColumnMenu = false;
            this.gridViewParameters.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewParameters.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewParameters.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewParameters.OptionsView.RowAutoHeight = true;
            this.gridViewParameters.OptionsView.ShowGroupPanel = false;
            this.gridViewParameters.OptionsView.ShowIndicator = false;
            // 
            // gridColumnParameter
            // 
            this.gridColumnParameter.Caption = "Parametr";
            this.gridColumnParameter.FieldName = "Name";
            this.gridColumnParameter.Name = "gridColumnParameter";
            this.gridColumnParameter.Visible = true;
            this.gridColumnParameter.VisibleIndex = 0;
            // 
            // gridColumnValue
            // 
            this.gridColumnValue.Caption = "Wartość";
            this.gridColumnValue.FieldName = "Value";
            this.gridColumnValue.Name = "gridColumnValue";
            this.gridColumnValue.Visible = true;
            this.gridColumnValue.VisibleIndex = 1;
            // 
            // xtraTabPageModules
            // 
            this.xtraTabPageModules.Controls.Add(this.gridControlModules);
            this.xtraTabPageModules.Name = "xtraTabPageModules";
            this.xtraTabPageModules.Size = new System.Drawing.Size(386, 0);
            this.xtraTabPageModules.Text = "Aktywne moduły";
            // 
            // gridControlModules
            // 
            this.gridControlModules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlModules.Location = new System.Drawing.Point(0, 0);
            this.gridControlModules.MainView = this.gridViewModules;
            this.gridControlModules.Name = "gridControlModules";
            this.gridControlModules.Size = new System.Drawing.Size(386, 0);
            this.gridControlModules.TabIndex = 1;
            this.gridControlModules.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewModules});
            // 
            // gridViewModules
            // 
            this.gridViewModules.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnService,
            this.gridColumnModuleIp});
            this.gridViewModules.GridControl = this.gridControlModules;
            this.gridViewModules.Name = "gridViewModules";
            this.gridViewModules.OptionsBehavior.Editable = false;
            this.gridViewModules.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewModules.OptionsCustomization.AllowFilter = false;
            this.gridViewModules.OptionsCustomization.AllowGroup = false;
            this.gridViewModules.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridViewModules.OptionsCustomization.AllowSort = false;
            this.gridViewModules.OptionsMenu.EnableColumnMenu = false;
            this.gridViewModules.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewModules.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewModules.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewModules.OptionsView.RowAutoHeight = true;
            this.gridViewModules.OptionsView.ShowGroupPanel = false;
            this.gridViewModules.OptionsView.ShowIndicator = false;
            // 
            // gridColumnService
            // 
            this.gridColumnService.Caption = "Serwis";
            this.gridColumnService.FieldName = "Service";
            this.gridColumnService.Name = "gridColumnService";
            this.gridColumnService.Visible = true;
            this.gridColumnService.VisibleIndex = 0;
            // 
            // gridColumnModuleIp
            // 
            this.gridColumnModuleIp.Caption = "Adres IP";
            this.gridColumnModuleIp.FieldName = "IpAddress";
            this.gridColumnModuleIp.Name = "gridColumnModuleIp";
            this.gridColumnModuleIp.Visible = true;
            this.gridColumnModuleIp.VisibleIndex = 1;
            // 
            // xtraTabPageUsers
            // 
            this.xtraTabPageUsers.Controls.Add(this.gridControlUsers);
            this.xtraTabPageUsers.Name = "xtraTabPageUsers";
            this.xtraTabPageUsers.Size = new System.Drawing.Size(386, 0);
            this.xtraTabPageUsers.Text = "Zalogowani użytkownicy";
            // 
            // gridControlUsers
            // 
            this.gridControlUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlUsers.Location = new System.Drawing.Point(0, 0);
            this.gridControlUsers.MainView = this.gridViewUsers;
            this.gridControlUsers.Name = "gridControlUsers";
            this.gridControlUsers.Size = new System.Drawing.Size(386, 0);
            this.gridControlUsers.TabIndex = 1;
            this.gridControlUsers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewUsers});
            // 
            // gridViewUsers
            // 
            this.gridViewUsers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnUser,
            this.gridColumnUserIp,
            this.gridColumnApplication,
            this.gridColumnApplicationVersion});
            this.gridViewUsers.GridControl = this.gridControlUsers;
            this.gridViewUsers.Name = "gridViewUsers";
            this.gridViewUsers.OptionsBehavior.Editable = false;
            this.gridViewUsers.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewUsers.OptionsCustomization.AllowFilter = false;
            this.gridViewUsers.OptionsCustomization.AllowGroup = false;
            this.gridViewUsers.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridViewUsers.OptionsCustomization.AllowSort = false;
            this.gridViewUsers.OptionsMenu.EnableColumnMenu = false;
            this.gridViewUsers.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewUsers.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewUsers.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewUsers.OptionsView.RowAutoHeight = true;
            this.gridViewUsers.OptionsView.ShowGroupPanel = false;
            this.gridViewUsers.OptionsView.ShowIndicator = false;
            // 
            // gridColumnUser
            // 
            this.gridColumnUser.Caption = "Użytkownik";
            this.gridColumnUser.FieldName = "Username";
            this.gridColumnUser.Name = "gridColumnUser";
            this.gridColumnUser.Visible = true;
            this.gridColumnUser.VisibleIndex = 0;
            // 
            // gridColumnUserIp
            // 
            this.gridColumnUserIp.Caption = "Adres IP";
            this.gridColumnUserIp.FieldName = "IpAddress";
            this.gridColumnUserIp.Name = "gridColumnUserIp";
            this.gridColumnUserIp.Visible = true;
            this.gridColumnUserIp.VisibleIndex = 1;
            // 
            // gridColumnApplication
            // 
            this.gridColumnApplication.Caption = "Aplikacja";
            this.gridColumnApplication.FieldName = "Application";
            this.gridColumnApplication.Name = "gridColumnApplication";
            this.gridColumnApplication.Visible = true;
            this.gridColumnApplication.VisibleIndex = 2;
            // 
            // gridColumnApplicationVersion
            // 
            this.gridColumnApplicationVersion.Caption = "Wersja";
            this.gridColumnApplicationVersion.FieldName = "ApplicationVersion";
            this.gridColumnApplicationVersion.Name = "gridColumnApplicationVersion";
            this.gridColumnApplicationVersion.Visible = true;
            this.gridColumnApplicationVersion.VisibleIndex = 3;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point( 113, 76 );
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size( 69, 13 );
            this.labelControl5.TabIndex = 8;
            this.labelControl5.Text = "Strona WWW:";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point( 119, 95 );
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size( 63, 13 );
            this.labelControl6.TabIndex = 9;
            this.labelControl6.Text = "Adres e-mail:";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point( 147, 114 );
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size( 35, 13 );
            this.labelControl7.TabIndex = 10;
            this.labelControl7.Text = "Serwis:";
            // 
            // hyperLinkEdit2
            // 
            this.hyperLinkEdit2.EditValue = "info@supplier.example";
            this.hyperLinkEdit2.Location = new System.Drawing.Point( 199, 93 );
            this.hyperLinkEdit2.Name = "hyperLinkEdit2";
            this.hyperLinkEdit2.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hyperLinkEdit2.Properties.Appearance.Options.UseBackColor = true;
            this.hyperLinkEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkEdit2.Size = new System.Drawing.Size(100, 18);
            this.hyperLinkEdit2.TabIndex = 12;
            this.hyperLinkEdit2.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.HyperLinkEdit_OpenLink);
            // 
            // hyperLinkEdit3
            // 
            this.hyperLinkEdit3.EditValue = "serwis30@supplier.example";
            this.hyperLinkEdit3.Location = new System.Drawing.Point( 199, 112 );
            this.hyperLinkEdit3.Name = "hyperLinkEdit3";
            this.hyperLinkEdit3.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hyperLinkEdit3.Properties.Appearance.Options.UseBackColor = true;
            this.hyperLinkEdit3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkEdit3.Size = new System.Drawing.Size( 127, 18 );
            this.hyperLinkEdit3.TabIndex = 13;
            this.hyperLinkEdit3.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.HyperLinkEdit_OpenLink);
            // 
            // hyperLinkEdit1
            // 
            this.hyperLinkEdit1.EditValue = "http://www.supplier.example";
            this.hyperLinkEdit1.Location = new System.Drawing.Point( 199, 74 );
            this.hyperLinkEdit1.Name = "hyperLinkEdit1";
            this.hyperLinkEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hyperLinkEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.hyperLinkEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkEdit1.Size = new System.Drawing.Size(100, 18);
            this.hyperLinkEdit1.TabIndex = 11;
            // 
            // labelControlCopyright
            // 
            this.labelControlCopyright.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlCopyright.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlCopyright.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControlCopyright.Location = new System.Drawing.Point(0, 0);
            this.labelControlCopyright.Name = "labelControlCopyright";
            this.labelControlCopyright.Size = new System.Drawing.Size(392, 65);
            this.labelControlCopyright.TabIndex = 14;
            this.labelControlCopyright.Text = "Copyright © 2004 - 2012\r\nPrzykładowy Dostawca Sp. z o.o.\r\nul. Przykładowa " +
    "1, 00-000 Miasto\r\ntel. (0-00)000-00-00, (0-00)000-00-01";
            // 
            // timerBusinessTime
            // 
            this.timerBusinessTime.Tick += new System.EventHandler(this.TimerBusinessTime_Tick);
            // 
            // pictureEditAbout
            // 
            this.pictureEditAbout.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureEditAbout.EditValue = ((object)(resources.GetObject("pictureEditAbout.EditValue")));
            this.pictureEditAbout.Location = new System.Drawing.Point(0, 0);
            this.pictureEditAbout.Name = "pictureEditAbout";
            this.pictureEditAbout.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEditAbout.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEditAbout.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEditAbout.Properties.ReadOnly = true;
            this.pictureEditAbout.Properties.ShowMenu = false;
            this.pictureEditAbout.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureEditAbout.Size = new System.Drawing.Size(392, 128);
            this.pictureEditAbout.TabIndex = 15;
            // 
            // panelControlMain
            // 
            this.panelControlMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlMain.Controls.Add(this.labelControlCopyright);
            this.panelControlMain.Controls.Add(this.labelControl5);
            this.panelControlMain.Controls.Add(this.hyperLinkEdit3);
            this.panelControlMain.Controls.Add(this.simpleButtonDetails);
            this.panelControlMain.Controls.Add(this.labelControl6);
            this.panelControlMain.Controls.Add(this.simpleButtonOk);
            this.panelControlMain.Controls.Add(this.hyperLinkEdit2);
            this.panelControlMain.Controls.Add(this.simpleButtonShowLog);
            this.panelControlMain.Controls.Add(this.labelControl7);
            this.panelControlMain.Controls.Add(this.hyperLinkEdit1);
            this.panelControlMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControlMain.Location = new System.Drawing.Point(0, 128);
            this.panelControlMain.Name = "panelControlMain";
            this.panelControlMain.Size = new System.Drawing.Size(392, 189);
            this.panelControlMain.TabIndex = 16;
            // 
            // AboutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 306);
            this.Controls.Add(this.xtraTabControlDetails);
            this.Controls.Add(this.panelControlMain);
            this.Controls.Add(this.pictureEditAbout);
            this.FormLoaded = false;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(408, 344);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 340);
            this.Name = "AboutForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "O programie";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AboutForm_FormClosed);
            this.Resize += new System.EventHandler(this.AboutForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlDetails)).EndInit();
            this.xtraTabControlDetails.ResumeLayout(false);
            this.xtraTabPageParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewParameters)).EndInit();
            this.xtraTabPageModules.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlModules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewModules)).EndInit();
            this.xtraTabPageUsers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditAbout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlMain)).EndInit();
            this.panelControlMain.ResumeLayout(false);
            this.panelControlMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
        private DevExpress.XtraEditors.SimpleButton simpleButtonShowLog;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDetails;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlDetails;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageParameters;
        private DevExpress.XtraGrid.GridControl gridControlParameters;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewParameters;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnParameter;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnValue;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageModules;
        private DevExpress.XtraGrid.GridControl gridControlModules;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewModules;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnService;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnModuleIp;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageUsers;
        private DevExpress.XtraGrid.GridControl gridControlUsers;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewUsers;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnUser;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnUserIp;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnApplication;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.HyperLinkEdit hyperLinkEdit2;
        private DevExpress.XtraEditors.HyperLinkEdit hyperLinkEdit3;
        private DevExpress.XtraEditors.HyperLinkEdit hyperLinkEdit1;
        private DevExpress.XtraEditors.LabelControl labelControlCopyright;
        private System.Windows.Forms.Timer timerBusinessTime;
        private DevExpress.XtraEditors.PictureEdit pictureEditAbout;
        private DevExpress.XtraEditors.PanelControl panelControlMain;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnApplicationVersion;
    }
}
